/*
 * Drives the mms module with no server: Module wires it up and sets page and thumbnail counts, Rx
 * types each server line into IP_RX$ with CR LF appended, and State wraps key=value pairs as
 * StateChanged Zone1 events. Each test then checks the outputs and IP_TX$ lines the module prints
 * in answer, covering field parsing, list layout, state mapping, dialogs and art URLs.
 */
using System.Diagnostics;
using Host;

namespace Tests
{
    /// <summary>
    /// 001's rules through the module as the host's mms program creates it, with no server: server
    /// lines go straight into IP_RX$, and IP_TX$ and the outputs are read from the printed lines.
    /// </summary>
    public class MmsModuleTests
    {
        static Run Module()
        {
            // No test here connects; every server line arrives through Rx instead.
            var r = new Run(Wiring.Mms("127.0.0.1", 1));
            return r.Set("mms.LISTITEMSCOUNT=10", "mms.THUMBNAILSCOUNT=10");
        }
        /// <summary>Server lines, each ending in CR LF as the server sends them.</summary>
        static Run Rx(Run r, params string[] lines)
        {
            // The "\r\n" here is a real CR LF, unlike the escaped \\r\\n in the expected IP_TX$
            // lines.
            foreach (string l in lines) r.Set("mms.IP_RX$=" + l + "\r\n");
            return r;
        }
        static Run State(Run r, params string[] keyValues)
        {
            foreach (string kv in keyValues) Rx(r, "StateChanged Zone1 " + kv);
            return r;
        }

        [Fact]
        public void FieldsTakeQuotesEscapesAndAnUnquotedLastField()
        {
            var r = Rx(Module(), "BeginGenres Total=2 Start=1 Alpha=0 \"Caption=Genres\"",
                "  Genre {g1} \"Say \\\"Hi\\\" \\\\ now\"", "  Genre g2 Bebop", "EndGenres NoMore");
            // The quoted field unescapes \" and \\, so the name becomes Say "Hi" \ now; the
            // unquoted last field Bebop is taken whole as row 2's name.
            r.Expect("mms.LISTITEM$[1]=Say \"Hi\" \\ now");
            r.Expect("mms.LISTITEM$[2]=Bebop");
            // With no art server set, the art URL starts at /getart, and the guid loses its
            // braces: {g1} becomes g1.
            r.ExpectText("mms.LISTART$[1]=/getart?guid=g1&h=112");
        }

        [Fact]
        public void ListFillsRowsPositionCaptionAndPaging()
        {
            var r = Rx(Module(), "BeginTitles Total=25 Start=11 Alpha=1 \"Caption=Blue Train\"",
                "  Title {t1} \"So What\" 00:09:22 \"\" \"Miles Davis\" \"\" 0 \"\" \"\"",
                "  Title t2 Blues 01:02:03 \"\" Trane \"\" 0 \"\" \"\"", "EndTitles More");
            // 00:09:22 is expected as 9:22 and 01:02:03 as 1:02; the position 11-20 comes from
            // Start=11 and the page of 10, not from the two rows received.
            foreach (string l in new[] { "LISTITEM$[1]=So What", "LISTSUBTEXT$[1]=Miles Davis - 9:22", "LISTSUBTEXT$[2]=Trane - 1:02",
                "TITLE_ENABLED[2]=1", "LIST_POSITION=11-20 of 25", "CAPTION=Blue Train", "ALPHA_ENABLED_FB=1", "PAGE_LIST_FB=1", "NEXT_ENABLE=1" })
                r.Expect("mms." + l);
            // With no play state received, an add is expected to send PlayTitle and to confirm in
            // a message dialog.
            r.Set("mms.TITLE_ADDTOPLAYLIST[1]=1");
            r.Expect("mms.IP_TX$=PlayTitle t1\\r\\n");
            r.Expect("mms.MESSAGETEXT$=So What added to the queue.");
            r.Expect("mms.DIALOG_ENABLED_FB=1");

            // A page starting at 21 with no rows is capped at the total, giving 21-25 of 25, and
            // NoMore turns Next off.
            Rx(r, "BeginTitles Total=25 Start=21 Alpha=1 \"Caption=Blue Train\"", "EndTitles NoMore");
            r.Expect("mms.LIST_POSITION=21-25 of 25");
            r.Expect("mms.NEXT_ENABLE=0");
        }

        [Fact]
        public void AlphaJumpStartsAtTheFirstRowsLetterPastALeadingArticleOnly()
        {
            var r = Rx(Module(), "BeginAlbums Total=2 Start=1 Alpha=1 \"Caption=Albums\"", "  Album {a1} \"Live at The Vanguard\" 0 \"\" \"\"",
                "  Album {a2} \"Moanin\" 0 \"\" \"\"", "EndAlbums NoMore");
            // 76 is the character code of L, the first letter of Live at The Vanguard; a The in
            // the middle of a name is not skipped.
            r.Expect("mms.ALPHA_VAL_INIT=76");
            Rx(r, "BeginAlbums Total=2 Start=1 Alpha=1 \"Caption=Albums\"", "  Album {a3} \"The Band\" 0 \"\" \"\"",
                "  Album {a1} \"Live at The Vanguard\" 0 \"\" \"\"", "EndAlbums NoMore");
            // With The Band first, the leading The is skipped and 66, the code of B, is set.
            r.Expect("mms.ALPHA_VAL_INIT=66");
        }

        [Fact]
        public void DvrTitlesUseTheThumbnailLayout()
        {
            var r = Rx(Module(), "BeginDVRTitles Total=1 Start=1 Alpha=0 \"Caption=Recorded TV\"", "  DvrTitle {d1} News", "EndDVRTitles NoMore");
            r.Expect("mms.PAGE_THUMBNAILS_FB=1");
            // DVR rows set TITLE_ENABLED to 4, where plain title rows set 1.
            r.Expect("mms.TITLE_ENABLED[1]=4");
        }

        [Fact]
        public void OpeningAnAlbumShowsItsArtAndBrowsesItsTitles()
        {
            var r = Module().Set("mms.ART_SERVER$=127.0.0.1:8080");
            Rx(r, "BeginAlbums Total=1 Start=1 Alpha=0 \"Caption=Albums\"", "  Album {a1} \"Kind of Blue (1959)\" 0 \"\" \"\"", "EndAlbums NoMore");
            // The year in brackets is taken out of the album name, leaving a trailing space, and
            // shown as subtext 1959.
            r.Expect("mms.LISTITEM$[1]=Kind of Blue ");
            r.Expect("mms.LISTSUBTEXT$[1]=1959");
            r.Set("mms.TITLE_SELECT[1]=1");
            // Opening row 1 pushes an album filter with the id stripped of its braces, then
            // browses its titles with the page size of 10.
            r.Expect("mms.IP_TX$=PushMusicFilter Album=a1\\r\\n");
            r.Expect("mms.IP_TX$=BrowseTitles 1 10\\r\\n");
            r.Expect("mms.BROWSE_ART_FORMAT=1");
            // The browse art asks for a 112 by 112 PNG of the album id; the URL goes on with
            // ticks, so only its start is checked.
            r.ExpectText("mms.BROWSE_ART$=http://127.0.0.1:8080/getart?guid=a1&h=112&w=112&c=2&fmt=png&ticks=");
        }

        [Fact]
        public void StateChangesReachTheirOutputs()
        {
            var r = State(Module(), "Mute=true", "Shuffle=True", "ShuffleAvailable=TRUE", "RepeatAvailable=False", "MediaControl=Pause",
                "MetaData1=Kind of Blue", "MetaLabel1=Album", "Volume=42", "ThumbsUp=1", "TrackDuration=245", "TrackTime=65");
            // Boolean values are read regardless of case (true, True, TRUE); 17386 is 65 of 245
            // seconds scaled to 65535 (65 × 65535 / 245 ≈ 17386.8, kept as 17386), and 245 s shows
            // as 4:05, 65 s as 1:05.
            foreach (string l in new[] { "MUTE_FB=1", "SHUFFLE_FB=1", "REPEAT_FB=2", "CURRENT_PLAY_STATE=2", "METADATA1$=Kind of Blue", "METALABEL1$=Album",
                "VOLUME_FB=42", "THUMBSUP_ENABLED_FB=2", "TRACKLEN_FB=4:05", "TRACKTIME_FB=1:05", "CURRENT_TRACK_PROGRESS=17386" })
                r.Expect("mms." + l);
            // A later False clears mute, and FF2 is expected as play state 3.
            State(r, "Mute=False", "MediaControl=FF2");
            r.Expect("mms.MUTE_FB=0");
            r.Expect("mms.CURRENT_PLAY_STATE=3");
        }

        [Fact]
        public void ActorsAreCutBackToAWholeNameOnlyPast128Characters()
        {
            var r = Rx(Module(), "MovieProperty \"Actors=Ann Lee; Ben Ortiz\"");
            r.Expect("mms.MEDIAINFO6$=Ann Lee; Ben Ortiz");
            // Five names of 20 characters with four separators make 108 characters; a sixth would
            // make 130, past 128, so the cut keeps five whole names.
            string five = "Dora Quinn-Abernathy; Dora Quinn-Abernathy; Dora Quinn-Abernathy; Dora Quinn-Abernathy; Dora Quinn-Abernathy";
            Rx(r, "MovieProperty \"Actors=" + five + "; Dora Quinn-Abernathy; Dora Quinn-Abernathy\"");
            r.Expect("mms.MEDIAINFO6$=" + five);
        }

        [Fact]
        public void SupportsFlagsBecomeButtonStateBits()
        {
            State(Module(), "SupportsMusic=True", "SupportsVideos=False", "SupportsRadio=True", "SupportsStatus=True").Expect("mms.BUTTON_STATE=129");
        }

        [Fact]
        public void MessageBoxButtonsCountToTheLastActionAndSendTheirOwn()
        {
            // Buttons come as text and action pairs; Why has an empty action, yet the count
            // reaches 3 because Cancel, the last one with an action, is third.
            var r = State(Module(), "UI=MessageBox 7 \"Clear Queue\" \"Remove every item?\" \"OK\" \"AckDialog 7 OK\" \"Why\" \"\" \"Cancel\" \"AckDialog 7 CANCEL\"");
            foreach (string l in new[] { "MESSAGECAPTION$=Clear Queue", "MESSAGETEXT$=Remove every item?", "BUTTONTEXT[2]=Why", "BUTTONTEXT[3]=Cancel",
                "DIALOG_BUTTONS=3", "DIALOG_ENABLED_FB=1" })
                r.Expect("mms." + l);
            // Button 3 sends its own action text as given rather than a fixed answer.
            r.Set("mms.DIALOG_BUTTON[3]=1");
            r.Expect("mms.IP_TX$=AckDialog 7 CANCEL\\r\\n");
            // Clear with the dialog's id 7 closes it.
            State(r, "UI=Clear 7");
            r.Expect("mms.DIALOG_ENABLED_FB=0");
        }

        [Fact]
        public void MessageBoxWithoutButtonsClosesAfterFiveSeconds()
        {
            var sw = Stopwatch.StartNew();
            var r = State(Module(), "UI=MessageBox 9 \"Note\" \"Saved.\"");
            r.Expect("mms.DIALOG_ENABLED_FB=1");
            r.Expect("mms.DIALOG_ENABLED_FB=0", 8000);
            // A box with no buttons closes on its own; the 4500 to 8000 ms window allows for the
            // five seconds plus polling and scheduling delay.
            Assert.InRange(sw.ElapsedMilliseconds, 4500, 8000);
        }

        [Fact]
        public void InputBoxAnswerAndStatusMessage()
        {
            var r = State(Module(), "UI=InputBox 3 \"Save Playlist\" \"Enter a name.\" \"Mix\" False \"AckDialog 3\"");
            foreach (string l in new[] { "MESSAGECAPTION$=Save Playlist", "MESSAGETEXT$=Enter a name.", "MESSAGEVALUE$=Mix", "PAGE_KB_FB=1" })
                r.Expect("mms." + l);
            r.Set("mms.COMMAND$=KB Late Mix");
            // The keyboard text is answered with the input box's ack text, then OK and the quoted
            // entry.
            r.Expect("mms.IP_TX$=AckDialog 3 OK \"Late Mix\"\\r\\n");
            // A status message reuses the message text output and opens the dialog.
            State(r, "UI=StatusMessage \"Playlist saved.\"");
            r.Expect("mms.MESSAGETEXT$=Playlist saved.");
            r.Expect("mms.DIALOG_ENABLED_FB=1");
        }

        [Fact]
        public void VolumeAndThumbsButtons()
        {
            var r = Module().Set("mms.DIRECT_VOLUME=100");
            r.Expect("mms.IP_TX$=SetVolume 100\\r\\n");
            // With ThumbsDown already reported as -1, pressing ThumbsDown is expected to send
            // nothing, while ThumbsUp is sent.
            State(r, "ThumbsUp=0", "ThumbsDown=-1").Set("mms.THUMBSDOWN=1", "mms.THUMBSUP=1");
            r.Expect("mms.IP_TX$=ThumbsUp\\r\\n");
            Assert.False(r.Has("mms.IP_TX$=ThumbsDown\\r\\n"));
        }

        [Fact]
        public void MediaArtChangedPointsTheNowPlayingArtAtTheGuid()
        {
            var r = Module().Set("mms.ART_SERVER$=127.0.0.1:8080", "mms.NOWPLAYING_ART_HEIGHT=200", "mms.NOWPLAYING_ART_WIDTH=300");
            State(r, "NowPlayingGuid={n1}", "MediaArtChanged=True");
            const string art = "=http://127.0.0.1:8080/getart?guid=n1&";
            r.ExpectText("mms.NOWPLAYING_ART$" + art + "h=200&w=300&c=2&fmt=png&ticks=");
            // The small art is half the now-playing size (200 × 300 gives h=100&w=150), the thumb
            // is fixed at 112 by 112, and the full thumb carries no size at all.
            r.ExpectText("mms.NOWPLAYING_ART_SMALL$" + art + "h=100&w=150&c=2");
            r.ExpectText("mms.NOWPLAYING_THUMB$" + art + "h=112&w=112&c=2");
            r.ExpectText("mms.NOWPLAYING_THUMB_FULL$" + art + "c=2&fmt=png&ticks=");
            r.Expect("mms.REFRESH=1");
        }
    }
}
