/*
 * Runs jobs M1 to M13 end to end against a MediaServer started on a free port, with a Run of the
 * mms wiring connected to it. Commands the module sends land on that server, and its replies and
 * events come back as printed output lines. The constructor connects and waits for the first
 * volume report before any test acts, and Dispose disconnects before stopping the server. Do
 * clears the captured lines before typing, so the Expect, Sent and ExpectText checks that follow
 * match only output produced after that action. The server's Received, Queue, Playlists, Filters
 * and State confirm what reached the server side.
 */
using System;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Host;
using MediaServerStub;

namespace Tests
{
    /// <summary>001's jobs M1-M13 through the host's mms program, connected to the stand-in media server.</summary>
    public sealed class MmsJobsTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the server take any free port, and server.Port then carries that port into
        /// the wiring.
        /// </summary>
        readonly MediaServer server = MediaServer.Start(0);
        readonly Run r;

        public MmsJobsTests()
        {
            r = new Run(Wiring.Mms("127.0.0.1", server.Port));
            // The handshake checked in M1 carries these values (SubscribeEvents True,
            // SetPicklistCount 10), so they are set before CONNECT is typed; a LISTITEMSCOUNT of
            // 10 is also the page size seen in the BrowseTitles 1 10 requests below.
            r.Set("mms.LISTITEMSCOUNT=10", "mms.THUMBNAILSCOUNT=10", "mms.EVENTS_ENABLED=1", "mms.CONNECT=1");
            // Waiting for the first volume feedback keeps every test from acting before the
            // connection has produced output.
            r.Expect("mms.VOLUME_FB=50");
        }
        /// <summary>
        /// CONNECT=0 goes first so the module drops the link itself rather than seeing the server
        /// vanish, which M1 shows is reported as a broken link.
        /// </summary>
        public void Dispose() { r.Set("mms.CONNECT=0"); server.Stop(); }

        /// <summary>Clears the printed lines, then types each line; "X!" pushes X (=1 then =0).</summary>
        Run Do(params string[] typed)
        {
            r.Clear();
            // t[..^1] drops the trailing "!", so "mms.ZONES!" types mms.ZONES=1 then mms.ZONES=0;
            // any other line is typed as it stands.
            foreach (string t in typed) if (t.EndsWith("!")) r.Set(t[..^1] + "=1", t[..^1] + "=0"); else r.Set(t);
            return r;
        }
        void Expect(params string[] lines) { foreach (string l in lines) r.Expect("mms." + l); }
        /// <summary>
        /// The printed IP_TX$ line shows the CR LF ending as the four characters \r\n, hence the
        /// escaped backslashes.
        /// </summary>
        void Sent(string command) => r.Expect("mms.IP_TX$=" + command + "\\r\\n");
        /// <summary>
        /// Starts title T06 and waits for its first metadata line, so the tests that call this have
        /// a title playing.
        /// </summary>
        void Playing() { Do("mms.COMMAND$=PlayTitle T06"); Expect("METADATA1$=Neon Rain"); }

        [Fact]
        public void M1_ConnectSetsUpTheSessionAndReportsABrokenLink()
        {
            Expect("TO_IP_CONNECT=1", "IP_STATUS=Connected to Server", "IP_STATUS=Media Server Connected");
            // The handshake must arrive in exactly this order; ToArray takes the server's received
            // commands as they stand for the comparison.
            Assert.Equal(new[] { "SetInstance \"\"", "SubscribeEvents True", "SetClientType Crestron", "SetEncoding 20105", "StartMCE",
                "SetPicklistCount 10", "GetStatus" }, server.Received().ToArray());
            // Lines are cleared before the server stops, so the broken-link status must come from
            // the stop and not from the connect.
            r.Clear();
            server.Stop();
            Expect("IP_STATUS=TCP/IP connection broken remotely", "TO_IP_CONNECT=0");
        }

        [Fact]
        public void M2_WhatAnotherClientPlaysIsShown()
        {
            // A second raw TCP client plays T06 directly on the server; the module sent no
            // command, so every expected line comes from the events it subscribed to.
            using var other = new TcpClient("127.0.0.1", server.Port);
            other.GetStream().Write(Encoding.ASCII.GetBytes("PlayTitle T06\r\n"));
            Expect("METADATA1$=Neon Rain", "METALABEL3$=Artist", "METADATA3$=The Night Owls", "CURRENT_PLAY_STATE=1",
                "CURRENT_MEDIA_TYPE=1", "TRACKLEN_FB=3:31", "PLAYING_TRACK_NUMBER=1", "THUMBSUP_ENABLED_FB=1");
        }

        [Fact]
        public void M3_PanelCountsPageAndArtServer()
        {
            Do("mms.LISTITEMSCOUNT=4", "mms.ART_SERVER$=127.0.0.1:8080", "mms.COMMAND$=BrowseTitles");
            Sent("BrowseTitles 1 4");
            Expect("LIST_POSITION=1-4 of 28");
            Assert.Equal("http://127.0.0.1:8080", r.W.Value("mms.ART_SERVER$"));
            // A count of 25 is expected to request only 10 rows.
            Do("mms.LISTITEMSCOUNT=25", "mms.COMMAND$=BrowseTitles", "mms.PAGE_FB=0");
            Sent("BrowseTitles 1 10");
            Expect("CONTEXT_BUTTON_3$=Favorites", "CONTEXT_BUTTON_4$=");
        }

        [Fact]
        public void M4_ZonesListsInstancesAndSelectsOne()
        {
            Do("mms.ZONES!");
            Sent("BrowseInstances");
            Expect("CAPTION=Available Media Sources", "LISTITEM$[2]=Kitchen");
            // Row 2 of the instance list switches the session: a status line, then SetInstance
            // with the quoted name and a fresh GetStatus.
            Do("mms.TITLE_SELECT[2]!");
            Expect("IP_STATUS=Connecting to Kitchen", "IP_STATUS=Media Server Connected");
            Sent("SetInstance \"Kitchen\"");
            Sent("GetStatus");
        }

        [Fact]
        public void M5_BrowseGenresAlbumsTitlesAndBack()
        {
            Do("mms.COMMAND$=Browse Music");
            Expect("LISTITEM$[3]=Genres", "CAPTION=Music");
            Do("mms.TITLE_SELECT[3]!");
            Expect("LISTITEM$[4]=Jazz", "LIST_POSITION=1-5 of 5", "CAPTION=Genres");
            Do("mms.TITLE_SELECT[4]!");
            // Album rows drop the "(2004)" year from the name, leaving the trailing space, and
            // show the year as subtext; BACK_ENABLE turns on one level down.
            Expect("LISTITEM$[1]=Autumn Sketches ", "LISTSUBTEXT$[1]=2004", "LIST_POSITION=1-3 of 3", "CAPTION=Jazz", "BACK_ENABLE=1");
            // Filters shows the genre filter the server holds for Music once the genre row was
            // opened.
            Assert.Equal(new[] { "Genre=G03" }, server.Filters("Music"));
            Do("mms.TITLE_SELECT[1]!");
            Expect("LISTITEM$[1]=Amber Leaves", "LISTSUBTEXT$[1]=Marta Lind - 4:12", "CAPTION=Autumn Sketches (2004)");
            // Back from the album's titles re-browses the album list (BrowseAlbums 1 10) and
            // restores the Jazz caption.
            Do("mms.GO_BACK!");
            Sent("BrowseAlbums 1 10");
            Expect("CAPTION=Jazz", "LISTITEM$[3]=Kite Season ");
            // browsed again after the Back, the list keeps its genre filter for the next Back
            Do("mms.HOME!");
            Expect("LIST_POSITION=1-3 of 3");
            Do("mms.TITLE_SELECT[3]!");
            Expect("CAPTION=Kite Season (2017)");
            Do("mms.GO_BACK!");
            // This second Back resends the genre filter with PushMusicFilter before the list
            // returns.
            Sent("PushMusicFilter Genre=G03");
            Expect("LIST_POSITION=1-3 of 3", "CAPTION=Jazz", "LISTITEM$[3]=Kite Season ");
        }

        [Fact]
        public void M6_PagesAndAlphabetJump()
        {
            Do("mms.COMMAND$=BrowseTitles");
            Expect("LIST_POSITION=1-10 of 28", "NEXT_ENABLE=1");
            Do("mms.NEXTPAGE!");
            Expect("LIST_POSITION=11-20 of 28", "PREV_ENABLE=1", "LISTITEM$[1]=Kite Season");
            Do("mms.PREVPAGE!");
            Expect("LIST_POSITION=1-10 of 28");
            // END lands on the last full page: 28 − 10 + 1 = 19, so 19-28 rather than 21-28, with
            // Next turned off.
            Do("mms.END!");
            Expect("LIST_POSITION=19-28 of 28", "NEXT_ENABLE=0", "LISTITEM$[10]=Zero Hour");
            Do("mms.HOME!");
            Expect("LIST_POSITION=1-10 of 28", "LISTITEM$[1]=Amber Leaves");
            // Keyboard text S jumps alphabetically: the request carries the quoted letter and the
            // page size in place of a start index.
            Do("mms.COMMAND$=KB S");
            Sent("BrowseTitles \"S\" 10");
            Expect("LISTITEM$[1]=Salt and Rope");
        }

        [Fact]
        public void M7_PlayNowAndAddToQueue()
        {
            Do("mms.COMMAND$=BrowseTitles");
            Expect("LISTITEM$[2]=Blue Hour");
            // The PLAYNOW button maps to that row's title id, T04 for row 2.
            Do("mms.TITLE_PLAYNOW[2]!");
            Sent("PlayTitle T04");
            Expect("CAPTION=Now Playing Blue Hour", "METADATA1$=Blue Hour", "METADATA2$=Blue Hour (1998)", "CURRENT_PLAY_STATE=1");
            Do("mms.TITLE_ADDTOPLAYLIST[3]!");
            Sent("QueueTitle T09");
            // The queue fills on the server in its own time, so it is polled for up to 100 × 20 ms
            // before the comparison.
            for (int i = 0; i < 100 && server.Queue().Count < 2; i++) System.Threading.Thread.Sleep(20);
            Assert.Equal(new[] { "Blue Hour", "Driftwood" }, server.Queue());
            // an add through PLAYITEM jumps to the total the server then reports and unmutes, once
            Do("mms.COMMAND$=BrowseAlbums");
            Expect("LISTITEM$[2]=Blue Hour ");
            Do("mms.TITLE_SELECT[2]!");
            Expect("CAPTION=Blue Hour (1998)");
            // LIST_ADDTOQUEUE on an opened album plays the album id, then the module jumps to item
            // 3 and unmutes.
            Do("mms.LIST_ADDTOQUEUE!");
            Sent("PlayAlbum B02");
            Sent("JumpToNowPlayingItem 3");
            Sent("Mute False");
            Do("mms.COMMAND$=QueueTitle T09", "mms.COMMAND$=BrowseNowPlaying");
            Expect("LIST_POSITION=1-4 of 4");
            // Do cleared the lines before the second queue add and the now-playing browse, so this
            // checks that neither step printed a new JumpTo or Mute command.
            Assert.DoesNotContain(r.Lines, l => l.Contains("IP_TX$=JumpTo") || l.Contains("IP_TX$=Mute"));
            // The server's own record confirms each of these commands arrived once and in this
            // order.
            Assert.Equal(new[] { "PlayTitle T04", "PlayAlbum B02", "JumpToNowPlayingItem 3", "Mute False" },
                server.Received().Where(c => c.StartsWith("Play") || c.StartsWith("JumpTo") || c.StartsWith("Mute")));
        }

        [Fact]
        public void M8_SavePlaylistThenClearQueue()
        {
            Playing();
            // SAVEPLAYLIST opens the keyboard page, and the KB line supplies the playlist name.
            Do("mms.SAVEPLAYLIST!", "mms.COMMAND$=KB My Mix");
            Expect("MESSAGECAPTION$=Save Playlist", "PAGE_KB_FB=1", "MESSAGETEXT$=Playlist My Mix saved.");
            Assert.Contains("My Mix", server.Playlists());
            Do("mms.CLEARQUEUE!");
            Sent("ClearNowPLaying");
            // Clearing stops play and empties the title metadata.
            Expect("CURRENT_PLAY_STATE=0", "METADATA1$=");
            Assert.Empty(server.Queue());
        }

        [Fact]
        public void M9_SearchListsMatches()
        {
            // Row 1 of the Music menu opens a 12-row list, shown as its first page of 10.
            Do("mms.COMMAND$=Browse Music", "mms.TITLE_SELECT[1]!");
            Expect("LIST_POSITION=1-10 of 12");
            Do("mms.SEARCH!", "mms.COMMAND$=KB Ha");
            // The search text gets a trailing * before it is sent as a Search filter.
            Sent("PushMusicFilter Search=\"Ha*\"");
            Expect("PAGE_KB_FB=1", "LIST_POSITION=1-1 of 1", "LISTITEM$[1]=Harbor Songs ", "CAPTION=Search: Ha");
            Do("mms.COMMAND$=BrowseAlbums");
            // Browsing albums afterwards shows all 12 rows again, so the search filter does not
            // carry over.
            Expect("LIST_POSITION=1-10 of 12");
        }

        [Fact]
        public void M10_ContextButtonsOpenActionsAndAnActionRuns()
        {
            Playing();
            // The first press is expected to show the now-playing page with the button labelled
            // Actions; only the second press sends AckButton CONTEXT to the server.
            Do("mms.CONTEXTBUTTON1!");
            Expect("PAGE_NOWPLAYING_FB=1", "CONTEXT_BUTTON_1$=Actions");
            Do("mms.CONTEXTBUTTON1!");
            Sent("AckButton CONTEXT");
            Expect("CAPTION=Actions", "LISTITEM$[2]=Save Queue as Playlist");
            Do("mms.TITLE_SELECT[2]!");
            // Selecting row 2 answers the server's pick list with that row's item key.
            Sent("AckPickItem SaveQueue");
            Expect("MESSAGETEXT$=Enter a name for the queue.", "PAGE_KB_FB=1");
            Do("mms.COMMAND$=KB Evening");
            // ExpectText matches only the tail: the answer is the dialog's own acknowledgement
            // text followed by OK and the quoted name.
            r.ExpectText(" OK \"Evening\"\\r\\n");
            Expect("MESSAGETEXT$=Playlist Evening saved.");
            Assert.Contains("Evening", server.Playlists());
        }

        [Fact]
        public void M11_ServerDialogButtonAnswers()
        {
            Playing();
            Do("mms.ACTIONS!");
            Expect("LISTITEM$[3]=Clear Queue");
            Do("mms.TITLE_SELECT[3]!");
            // Row 3 raises a server dialog, and both button labels and the button count reach the
            // outputs.
            Expect("MESSAGECAPTION$=Clear Queue", "BUTTONTEXT[1]=OK", "BUTTONTEXT[2]=Cancel", "DIALOG_BUTTONS=2", "DIALOG_ENABLED_FB=1");
            Do("mms.DIALOG_BUTTON[1]!");
            r.ExpectText(" OK\\r\\n");
            Expect("DIALOG_ENABLED_FB=0", "CURRENT_PLAY_STATE=0");
            Assert.Empty(server.Queue());
        }

        [Fact]
        public void M12_VolumeThumbsAndPassthrough()
        {
            Playing();
            // Mute True reaches the server straight through COMMAND$, and MUTE_FB shows the
            // resulting state coming back.
            Do("mms.THUMBSUP!", "mms.DIRECT_VOLUME=42", "mms.COMMAND$=Mute True");
            Sent("ThumbsUp");
            Sent("SetVolume 42");
            Expect("THUMBSUP_ENABLED_FB=2", "VOLUME_FB=42", "MUTE_FB=1");
            Assert.Equal("1", server.State("ThumbsUp"));
            Assert.Equal("True", server.State("Mute"));
        }

        [Fact]
        public void M13_ArtErrorReloadsTheRowArt()
        {
            Do("mms.ART_SERVER$=127.0.0.1:8080", "mms.COMMAND$=BrowseAlbums");
            Expect("LISTITEM$[1]=Autumn Sketches ");
            // An art error on row 1 first blanks its art, then sets it again; Do cleared the
            // lines, so the URL matched below is the reload, carrying row 1's id B01.
            Do("mms.ART_ERROR[1]=1");
            Expect("LISTART$[1]=");
            Assert.StartsWith("mms.LISTART$[1]=http://127.0.0.1:8080/getart?guid=B01&", r.ExpectText("mms.LISTART$[1]=http"));
        }
    }
}
