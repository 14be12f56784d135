// Stand-in for the media server that part 001 drives (the real one is not to be had): the line
// protocol read off 001's parser, over TCP on 127.0.0.1, serving the library in library.txt.
// Run: dotnet run --project stubs/MediaServer -- PORT [--back]   (--back: the server keeps the
// browse history and reports Back=, so the module sends "Back 0|1").
// Tests: var s = MediaServer.Start(); ... s.Port ... s.State("Volume") ... s.Stop();
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace MediaServerStub
{
    public class MediaServer
    {
        class Item
        {
            public string Type, Id, Name;
            public OrderedDictionary<string, string> A = new();
            public string this[string k] => A.TryGetValue(k, out var v) ? v : "";
        }

        class Session
        {
            public TcpClient Client;
            public bool Events;
            public string Zone = "Main";
            public int Pick = 10;
            public string Word => Zone.Replace(" ", "") is var w && w != "" ? w : "Main";
            public void Write(string text)
            {
                try { var b = Encoding.Latin1.GetBytes(text); Client.GetStream().Write(b, 0, b.Length); } catch (Exception) { }
            }
        }

        record Filter(string K, string V, string D);
        record Visit(string List, string Ctx, List<Filter> Filters, int Start, int Count);
        record Spec(string Name, string[] Types, string Ctx, bool Alpha);

        // List name, row types, filter context ("-" none; EpgStations has the empty one of
        // SetFilter/PushFilter), sorted by name with alphabet jump (1).
        static readonly Spec[] Specs = @"Genres Genre Music 1|Artists Artist Music 1|Albums Album Music 1|Titles Title Music 1
            |Playlists Playlist Music 1|RadioSources RadioSource Radio 0|RadioStations RadioStation Radio 1|Favorites Favorite - 0
            |Pictures PictureFolder,PictureFile Picture 0|Videos VideoFolder,VideoFile Video 0|MovieTitles MovieTitle Movie 1
            |MovieGenres MovieGenre Movie 0|MoviePeople MoviePerson Movie 1|MovieRatings MovieRating Movie 0|MovieYears MovieYear Movie 0
            |MovieChapters MovieChapter Movie 0|DVRTitles DvrTitle Dvr 1|DVRGenres DvrGenre Dvr 0|DVRRatings DvrRating Dvr 0
            |DVRRecordDates DvrRecordDate Dvr 0|DVRStations DvrStation Dvr 0|EpgGenres EpgGenre - 0|EpgStations EpgStation  0
            |Instances Zone - 0|NowPlaying - - 0|PickList - - 0"
            .Split('|').Select(l => l.Trim().Split(' ')).Select(p => new Spec(p[0], p[1].Split(','), p[2], p[3] == "1")).ToArray();

        readonly object gate = new();
        readonly TcpListener listener;
        readonly bool serverBack;
        readonly List<Item> lib = new();
        readonly List<Session> sessions = new();
        readonly List<string> received = new();
        readonly OrderedDictionary<string, string> state = new();
        readonly Dictionary<string, List<Filter>> filters = new(StringComparer.OrdinalIgnoreCase);
        readonly List<Visit> history = new();
        readonly Dictionary<string, int> ratings = new();
        readonly Dictionary<string, string> dialogs = new();
        List<Item> queue = new(), pickList = new();
        int current = -1, seq;
        internal bool Verbose;

        public int Port { get; }

        /// <summary>Starts the server on 127.0.0.1 at the port (0: a free one) with library.txt beside the assembly.</summary>
        public static MediaServer Start(int port = 0, bool serverBack = false)
        {
            var s = new MediaServer(port, serverBack);
            new Thread(s.Accept) { IsBackground = true }.Start();
            return s;
        }

        MediaServer(int port, bool serverBack)
        {
            this.serverBack = serverBack;
            foreach (var line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "library.txt")))
            {
                var f = Split(line);
                if (f.Count < 3 || f[0].StartsWith("#")) continue;
                var it = new Item { Type = f[0], Id = f[1], Name = f[2] };
                foreach (var kv in f.Skip(3)) it.A[kv.Split('=')[0]] = kv.Substring(kv.IndexOf('=') + 1);
                lib.Add(it);
            }
            foreach (var it in lib)
                foreach (var kv in it.A.ToList())
                    if (kv.Key != "Target" && Find(kv.Value) is Item p)
                        foreach (var pk in p.A) it.A.TryAdd(pk.Key, pk.Value);
            foreach (var pl in lib.Where(i => i.Type == "Playlist").ToList()) Tag(pl);
            foreach (var k in "Music Videos LiveTv RecordedTv Epg Movies Pictures Radio VolumeUpDown".Split(' ')) state["Supports" + k] = "True";
            foreach (var kv in ("SupportsStatus=True Volume=50 Mute=False MediaControl=Stop Repeat=False RepeatAvailable=True Shuffle=False " +
                "ShuffleAvailable=True Recording=False ContextMenu=True ThumbsUp=-1 ThumbsDown=-1 TrackNumber=0 TotalTracks=0 TrackDuration=0 TrackTime=0")
                .Split(' ')) state[kv.Split('=')[0]] = kv.Split('=')[1];
            for (int n = 1; n <= 4; n++) { state["MetaLabel" + n] = ""; state["MetaData" + n] = ""; }
            if (serverBack) state["Back"] = "False";
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public void Stop()
        {
            listener.Stop();
            lock (gate) foreach (var s in sessions.ToList()) s.Client.Close();
        }

        // Read-outs for tests.
        public string State(string key) { lock (gate) return state.TryGetValue(key, out var v) ? v : null; }
        public List<string> Queue() { lock (gate) return queue.Select(i => i.Name).ToList(); }
        public List<string> Playlists() { lock (gate) return lib.Where(i => i.Type == "Playlist").Select(i => i.Name).ToList(); }
        public List<string> Favorites() { lock (gate) return lib.Where(i => i.Type == "Favorite").Select(i => i.Name).ToList(); }
        public List<string> Filters(string context) { lock (gate) return Stack(context).Select(f => f.K + "=" + f.V).ToList(); }
        public List<string> Received() { lock (gate) return received.ToList(); }

        static void Main(string[] args)
        {
            var s = Start(args.Length > 0 ? int.Parse(args[0]) : 9000, args.Contains("--back"));
            s.Verbose = true;
            Console.WriteLine($"Media server stand-in on 127.0.0.1:{s.Port}");
            Thread.Sleep(Timeout.Infinite);
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    var c = listener.AcceptTcpClient();
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        // Lines may end in CR, LF or CRLF; empty lines are skipped.
        void Serve(TcpClient c)
        {
            var s = new Session { Client = c };
            lock (gate) sessions.Add(s);
            var line = new StringBuilder();
            var buf = new byte[4096];
            try
            {
                int n;
                while ((n = c.GetStream().Read(buf, 0, buf.Length)) > 0)
                    for (int i = 0; i < n; i++)
                    {
                        char ch = (char)buf[i];
                        if (ch != '\r' && ch != '\n') { line.Append(ch); continue; }
                        if (line.Length == 0) continue;
                        var text = line.ToString();
                        line.Clear();
                        lock (gate)
                        {
                            if (Verbose) Console.WriteLine("<< " + text);
                            received.Add(text);
                            try { Handle(s, text); } catch (Exception e) { Send(s, "Error: " + e.Message); }
                        }
                    }
            }
            catch (Exception) { }
            finally { lock (gate) sessions.Remove(s); c.Close(); }
        }

        void Send(Session s, string text)
        {
            if (Verbose) Console.Write(string.Concat(text.Split("\r\n", StringSplitOptions.RemoveEmptyEntries).Select(l => ">> " + l + "\n")));
            s.Write(text.EndsWith("\r\n") ? text : text + "\r\n");
        }

        // Stores a state key and tells every subscribed client when its value changes.
        void Set(string key, string value)
        {
            if (state.TryGetValue(key, out var old) && old == value) return;
            state[key] = value;
            Event(key, value);
        }

        void Event(string key, string value)
        {
            foreach (var s in sessions) if (s.Events) Send(s, $"StateChanged {s.Word} {key}={value}");
        }

        void Ui(Session s, string text) => Send(s, $"StateChanged {s.Word} UI={text}");

        void Handle(Session s, string line)
        {
            var a = Split(line);
            if (a.Count == 0) return;
            string w = a[0], lw = w.ToLowerInvariant();
            string Arg(int i) => i < a.Count ? a[i] : "";
            Match m;
            switch (lw)
            {
                case "setinstance": s.Zone = Arg(1); return;
                case "subscribeevents": s.Events = Arg(1).Equals("True", StringComparison.OrdinalIgnoreCase); return;
                case "setosdinstance": case "setclienttype": case "setencoding": case "startmce": case "navigate": return;
                case "setpicklistcount": s.Pick = Num(Arg(1), 10); return;
                case "getstatus":
                    Send(s, string.Concat(state.Select(kv => $"ReportState {s.Word} {kv.Key}={kv.Value}\r\n")));
                    return;
                case "setvolume": Set("Volume", Math.Max(0, Num(Arg(1), 0)).ToString()); return;
                case "mute": Set("Mute", Arg(1) != "" ? Bool(Arg(1).Equals("True", StringComparison.OrdinalIgnoreCase)) : Bool(state["Mute"] == "False")); return;
                case "thumbsup": case "thumbsdown":
                    if (Current() is Item t && t.Type == "Title")
                    {
                        int r = lw == "thumbsup" ? 1 : -1;
                        ratings[t.Id] = ratings.GetValueOrDefault(t.Id) == r ? 0 : r;
                        Show(false);
                    }
                    return;
                case "play" when a.Count == 1: if (Current() != null) Set("MediaControl", "Play"); return;
                case "pause": if (Current() != null) Set("MediaControl", "Pause"); return;
                case "stop": Set("MediaControl", "Stop"); return;
                case "next": if (current + 1 < queue.Count) { current++; Show(true); } return;
                case "previous": if (current > 0) { current--; Show(true); } return;
                case "shuffle": case "repeat":
                    string key = lw == "shuffle" ? "Shuffle" : "Repeat";
                    Set(key, Bool(state[key] == "False"));
                    return;
                case "clearnowplaying": queue.Clear(); current = -1; Show(true); return;
                case "jumptonowplayingitem":
                    int at = int.TryParse(Arg(1), out var n) ? n - 1 : queue.FindIndex(i => Same(i.Id, Arg(1)));
                    if (at >= 0 && at < queue.Count) { current = at; Set("MediaControl", "Play"); Show(true); }
                    return;
                case "removenowplayingitem":
                    int gone = queue.FindIndex(i => Same(i.Id, Arg(1)));
                    if (gone < 0) return;
                    queue.RemoveAt(gone);
                    bool playing = gone == current;
                    if (gone < current || current >= queue.Count) current--;
                    Show(playing);
                    return;
                case "saveplaylist": SavePlaylist(s, Arg(1)); return;
                case "deletefavorite": lib.RemoveAll(i => i.Type == "Favorite" && Same(i.Id, Arg(1))); return;
                case "getmovieproperties": MovieProperties(s, Find(Arg(1))); return;
                case "back":
                    if (history.Count > 1 && Arg(1) != "0") history.RemoveAt(history.Count - 1);
                    if (history.Count == 0) return;
                    var h = history[^1];
                    filters[h.Ctx] = h.Filters.ToList();
                    Browse(s, h.List, h.Start.ToString(), h.Count.ToString(), false);
                    return;
                case "ackbutton": ContextMenu(s); return;
                case "ackpickitem": Pick(s, Arg(1)); return;
                case "ackdialog": Dialog(s, Arg(1), Arg(2), Arg(3)); return;
                case "playalbum" or "playplaylist" when a.Count >= 4:
                    var all = Expand(Find(Arg(1)));
                    Play(all, Math.Max(0, all.FindIndex(i => Same(i.Id, Arg(3)))));
                    return;
            }
            if (lw.StartsWith("browse")) Browse(s, w.Substring(6), Arg(1), Arg(2), true);
            else if ((m = Regex.Match(w, "^Set(\\w*)Filter$", RegexOptions.IgnoreCase)).Success && Arg(1).Equals("Clear", StringComparison.OrdinalIgnoreCase))
            {
                Stack(m.Groups[1].Value).Clear();
                if (m.Groups[1].Value.Equals("Media", StringComparison.OrdinalIgnoreCase)) foreach (var l in filters.Values) l.Clear();
            }
            else if ((m = Regex.Match(w, "^Push(\\w*)Filter$", RegexOptions.IgnoreCase)).Success && Arg(1).Contains('='))
            {
                string k = Arg(1).Substring(0, Arg(1).IndexOf('=')), v = Unbrace(Arg(1).Substring(k.Length + 1));
                var f = new Filter(k, v, k == "Search" ? "Search: " + v.TrimEnd('*') : Find(v)?.Name ?? v);
                Stack(m.Groups[1].Value).Add(f);
                Send(s, $"{w} Ok {Q(f.D)}");
            }
            else if (lw.StartsWith("play") && Find(Arg(1)) is Item p) Play(Expand(p), 0);
            else if (lw.StartsWith("queue") && Find(Arg(1)) is Item q)
            {
                queue.AddRange(Expand(q));
                Set("TotalTracks", queue.Count.ToString());
            }
            else Send(s, "Error: Unknown command or item: " + line);
        }

        List<Filter> Stack(string ctx) => filters.TryGetValue(ctx, out var l) ? l : filters[ctx] = new();

        // Begin<List> Total=n Start=s Alpha=0|1 "Caption=..." / rows / End<List> More|NoMore.
        void Browse(Session s, string list, string a1, string a2, bool record)
        {
            var spec = Specs.FirstOrDefault(x => x.Name.Equals(list, StringComparison.OrdinalIgnoreCase));
            var fs = spec == null ? new List<Filter>() : Stack(spec.Ctx);
            bool ordered = spec != null && fs.All(f => f.K is not ("Album" or "Playlist" or "MovieTitle"));
            List<Item> items;
            string caption = Regex.Replace(list, "(?<=[a-z])(?=[A-Z])|(?<=[A-Z])(?=[A-Z][a-z])", " ");
            if (spec?.Name == "NowPlaying") { items = queue.ToList(); caption = "Now Playing"; }
            else if (spec?.Name == "PickList") { items = pickList; caption = "Actions"; }
            else if (spec == null) items = new();
            else
            {
                items = lib.Where(i => spec.Types.Contains(i.Type) && fs.All(f => Pass(i, f))).ToList();
                if (spec.Types.Length > 1 && !fs.Any(f => f.K == spec.Types[0])) items.RemoveAll(i => i[spec.Types[0]] != "");
                if (spec.Alpha && ordered) items = items.OrderBy(i => SortKey(i.Name), StringComparer.OrdinalIgnoreCase).ToList();
                if (fs.Count > 0) caption = string.Join(" / ", fs.Select(f => f.D));
            }
            bool alpha = spec != null && spec.Alpha && ordered;
            int total = items.Count, count = Math.Clamp(Num(a2, s.Pick), 1, 10);
            // A letter starts the page at the first name (less a leading "The "/"A ") not before it.
            int start = int.TryParse(a1, out var n) ? n : a1 == "" ? 1
                : items.FindIndex(i => string.Compare(SortKey(i.Name), a1, StringComparison.OrdinalIgnoreCase) >= 0) is var k && k >= 0 ? k + 1 : total;
            start = Math.Max(1, start > total ? total - count + 1 : start);
            var sb = new StringBuilder($"Begin{list} Total={total} Start={start} Alpha={(alpha ? 1 : 0)} \"Caption={caption.Replace("\"", "")}\"\r\n");
            for (int i = start - 1; i < Math.Min(total, start - 1 + count); i++) sb.Append("  " + Row(items[i], spec?.Name == "NowPlaying") + "\r\n");
            sb.Append($"End{list} {(start - 1 + count < total ? "More" : "NoMore")}\r\n");
            Send(s, sb.ToString());
            if (record && spec != null)
            {
                if (history.Count > 0 && history[^1].List.Equals(list, StringComparison.OrdinalIgnoreCase)) history.RemoveAt(history.Count - 1);
                history.Add(new Visit(list, spec.Ctx, fs.ToList(), start, count));
                if (history.Count > 20) history.RemoveAt(0);
            }
            if (serverBack) Set("Back", Bool(history.Count > 1));
        }

        // One item row in the fields 001's PROCESSLISTITEM reads for its type; "" is "no action".
        string Row(Item i, bool queued)
        {
            string g = "{" + i.Id + "}", name = Q(i.Name);
            switch (i.Type)
            {
                case "Zone": return name;
                case "Title":
                    return $"Title {g} {name} {Q(i["Duration"])} \"\" {Q(Find(i["Artist"])?.Name ?? "")} {Q(Find(i["Album"])?.Name ?? "")} 0 {Q(queued ? "" : "QueueTitle")} \"\"";
                case "Album": return $"Album {g} {name} 0 \"QueueAlbum\" \"\"";
                case "RadioStation": return $"RadioStation {g} {name} {Q(i["Id"])} 0 \"\" \"\"";
                case "Favorite": return $"Favorite {g} {name} {Q(i["Target"])} 0 \"\" \"\"";
                case "PictureFolder" or "PictureFile" or "VideoFolder" or "VideoFile": return $"{i.Type} {g} {name} {name} 0 \"\" \"\"";
                case "RadioSource" or "PickListItem": return $"{i.Type} {g} {name} 0 \"\" \"\"";
                case "EpgStation": return $"EpgStation {g} {name} {Q(i["Number"])} \"\" {Q(i["Now"])}";
                default: return $"{i.Type} {g} {name}";
            }
        }

        // An item passes a filter when it carries the key and value itself, or when another item
        // that names it does (an artist passes Genre=g when one of its albums is of genre g).
        bool Pass(Item i, Filter f)
        {
            if (f.K == "Search")
                return Regex.IsMatch(i.Name, @"(^|\s)" + Regex.Escape(f.V).Replace(@"\*", ".*"), RegexOptions.IgnoreCase);
            return Has(i, f.K, f.V) || f.K != i.Type && lib.Any(y => Has(y, i.Type, i.Id) && (Has(y, f.K, f.V) || y.Type == f.K && Same(y.Id, f.V)));
        }

        // What playing an item plays: itself, or the titles/files/chapters/stations it holds.
        List<Item> Expand(Item it)
        {
            if (it == null) return new();
            if (it.Type == "Favorite") return Expand(Find(it["Target"]));
            if (it.Type == "Playlist") return it["Items"].Split(',').Select(Find).Where(x => x != null).ToList();
            var leaves = new[] { "Title", "RadioStation", "MovieChapter", "DvrTitle", "EpgStation", "PictureFile", "VideoFile" };
            if (leaves.Contains(it.Type)) return new() { it };
            var held = lib.Where(x => leaves.Contains(x.Type) && Has(x, it.Type, it.Id)).ToList();
            return held.Count > 0 || it.Type != "MovieTitle" ? held : new() { it };
        }

        void Play(List<Item> items, int at)
        {
            queue = items;
            current = items.Count > 0 ? at : -1;
            if (current >= 0) Set("MediaControl", "Play");
            Show(true);
        }

        Item Current() => current >= 0 && current < queue.Count ? queue[current] : null;

        // Reports the current item: type, metadata (its name and the items it names), track, thumbs.
        void Show(bool newTrack)
        {
            var it = Current();
            if (it == null) { current = -1; Set("MediaControl", "Stop"); }
            else Set("NowPlayingType", it.Type switch
            {
                "Title" or "RadioStation" => "Music", "MovieChapter" or "MovieTitle" => "Movie", "DvrTitle" => "Dvr",
                "PictureFile" => "Pictures", "VideoFile" => "Video", _ => "LiveTv"
            });
            Set("NowPlayingGuid", it == null ? "" : "{" + it.Id + "}");
            var refs = it == null ? new() : it.A.Where(kv => kv.Key != "Target" && Find(kv.Value) != null).Take(3).ToList();
            for (int n = 1; n <= 4; n++)
            {
                Set("MetaLabel" + n, it == null ? "" : n == 1 ? "Title" : n - 2 < refs.Count ? refs[n - 2].Key : "");
                Set("MetaData" + n, it == null ? "" : n == 1 ? it.Name : n - 2 < refs.Count ? Find(refs[n - 2].Value).Name : "");
            }
            Set("TrackNumber", (current + 1).ToString());
            Set("TotalTracks", queue.Count.ToString());
            Set("TrackDuration", (TimeSpan.TryParse(it?["Duration"], out var d) ? (int)d.TotalSeconds : Num(it?["Minutes"], 0) * 60).ToString());
            if (newTrack) Set("TrackTime", "0");
            int r = it?.Type == "Title" ? ratings.GetValueOrDefault(it.Id) : 2;
            Set("ThumbsUp", r == 2 ? "-1" : r == 1 ? "1" : "0");
            Set("ThumbsDown", r == 2 ? "-1" : r == -1 ? "1" : "0");
            if (it != null && newTrack) Event("MediaArtChanged", "True");
        }

        void SavePlaylist(Session s, string name)
        {
            foreach (var old in lib.Where(i => i.Type == "Playlist" && i.Name == name).ToList()) { lib.Remove(old); Tag(old, false); }
            var pl = new Item { Type = "Playlist", Id = "U" + ++seq, Name = name };
            pl.A["Items"] = string.Join(",", queue.Where(i => i.Type == "Title").Select(i => i.Id));
            lib.Add(pl);
            Tag(pl);
            Ui(s, $"StatusMessage {Q($"Playlist {name} saved.")}");
        }

        // Marks (or unmarks) a playlist's titles with Playlist=id so the Playlist filter finds them.
        void Tag(Item pl, bool add = true)
        {
            foreach (var t in pl["Items"].Split(',').Select(Find).Where(x => x != null))
            {
                var ids = t["Playlist"].Split(',', StringSplitOptions.RemoveEmptyEntries).Where(x => x != pl.Id).ToList();
                if (add) ids.Add(pl.Id);
                t.A["Playlist"] = string.Join(",", ids);
            }
        }

        void MovieProperties(Session s, Item m)
        {
            if (m?.Type == "MovieChapter") m = Find(m["MovieTitle"]);
            if (m == null) { Send(s, "Error: Unknown movie"); return; }
            string Names(string k, string sep) => string.Join(sep, m[k].Split(',').Select(Find).Where(x => x != null).Select(x => x.Name));
            Send(s, string.Concat(new[] { "Name=" + m.Name, "Genre=" + Names("MovieGenre", ", "), "Rating=" + Names("MovieRating", ""),
                "Minutes=" + m["Minutes"], "Year=" + Names("MovieYear", ""), "Actors=" + Names("MoviePerson", "; "), "Synopsis=" + m["Synopsis"] }
                .Select(p => $"MovieProperty {Q(p)}\r\n")));
        }

        // AckButton CONTEXT: the actions for what is playing, as a PickList of PickListItem rows.
        void ContextMenu(Session s)
        {
            pickList = new();
            void Add(string id, string name) => pickList.Add(new Item { Type = "PickListItem", Id = id, Name = name });
            if (Current() != null) Add("AddFavorite", "Add to Favorites");
            if (queue.Count > 0) { Add("SaveQueue", "Save Queue as Playlist"); Add("ClearQueue", "Clear Queue"); }
            Add("Shuffle", state["Shuffle"] == "True" ? "Shuffle Off" : "Shuffle On");
            Add("Repeat", state["Repeat"] == "True" ? "Repeat Off" : "Repeat On");
            Browse(s, "PickList", "1", s.Pick.ToString(), false);
        }

        void Pick(Session s, string id)
        {
            string d = (++seq).ToString();
            switch (Unbrace(id))
            {
                case "AddFavorite" when Current() is Item c:
                    lib.Add(new Item { Type = "Favorite", Id = "U" + d, Name = c.Name, A = { ["Target"] = c.Id } });
                    Ui(s, $"StatusMessage {Q(c.Name + " added to Favorites.")}");
                    break;
                case "SaveQueue":
                    dialogs[d] = "SaveQueue";
                    Ui(s, $"InputBox {d} \"Save Playlist\" \"Enter a name for the queue.\" \"\" False \"AckDialog {d}\"");
                    break;
                case "ClearQueue":
                    dialogs[d] = "ClearQueue";
                    Ui(s, $"MessageBox {d} \"Clear Queue\" \"Remove every item from the queue?\" \"OK\" \"AckDialog {d} OK\" \"Cancel\" \"AckDialog {d} CANCEL\"");
                    break;
                case "Shuffle": case "Repeat": Handle(s, Unbrace(id)); break;
            }
        }

        // AckDialog <id> OK ["text"] | AckDialog <id> CANCEL
        void Dialog(Session s, string id, string answer, string text)
        {
            if (!dialogs.Remove(id, out var kind)) return;
            Ui(s, "Clear " + id);
            if (!answer.Equals("OK", StringComparison.OrdinalIgnoreCase)) return;
            if (kind == "SaveQueue" && text != "") SavePlaylist(s, text);
            if (kind == "ClearQueue") { queue.Clear(); current = -1; Show(true); }
        }

        Item Find(string id) { id = Unbrace(id ?? ""); return id == "" ? null : lib.FirstOrDefault(i => Same(i.Id, id)); }
        static bool Same(string id, string other) => string.Equals(id, Unbrace(other), StringComparison.OrdinalIgnoreCase);
        static bool Has(Item i, string k, string v) => i[k].Split(',').Any(x => Same(x, v));
        static string Unbrace(string id) => id.StartsWith("{") && id.EndsWith("}") ? id[1..^1] : id;
        static string SortKey(string name) => name.StartsWith("The ") ? name[4..] : name.StartsWith("A ") ? name[2..] : name;
        static int Num(string s, int dflt) => int.TryParse(s, out var n) ? n : dflt;
        static string Bool(bool b) => b ? "True" : "False";
        static string Q(string s) => "\"" + s.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";

        // Splits on spaces; "..." groups (with \" and \\ escapes), also inside a word: k="a b" gives k=a b.
        static List<string> Split(string line)
        {
            var r = new List<string>();
            var sb = new StringBuilder();
            bool quoted = false, any = false;
            for (int i = 0; i < line.Length; i++)
            {
                char c = line[i];
                if (c == '"') { quoted = !quoted; any = true; }
                else if (c == '\\' && quoted && i + 1 < line.Length) sb.Append(line[++i]);
                else if (c == ' ' && !quoted) { if (any) r.Add(sb.ToString()); sb.Clear(); any = false; }
                else { sb.Append(c); any = true; }
            }
            if (any) r.Add(sb.ToString());
            return r;
        }
    }
}
