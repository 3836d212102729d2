/*
 * Drives a registered app through the distress screens with typed commands and checks what each
 * screen, saved file and player reports. The two signature tests delete the saved image first, so
 * finding it afterwards proves that Send wrote it. They then decode the image with SkiaSharp and
 * look for stroke-coloured pixels. The balloon test carries a spinner choice of emotion and colour
 * through to the flying screen, and the music test toggles one button. Each test builds its own
 * Phone, and the fixed image path is the only state they share.
 */
using System.IO;
using System.Linq;
using SkiaSharp;
using Xunit;

namespace StressAppTest.Tests
{
    public class DeStressTests
    {
        /// <summary>
        /// Both signature tests read and delete this one path, so a stale file from an earlier test
        /// could otherwise pass for a fresh save.
        /// </summary>
        const string Doodle = "/mnt/sdcard/Application/Drawsignature.png";

        /// <summary>
        /// A stroke pixel is fully opaque, strongly blue and low in red. For example, R 40, B 220,
        /// A 255 qualifies, while any pixel with alpha below 255 does not, so soft edges and the
        /// transparent background never count.
        /// </summary>
        static bool IsStroke(SKColor pixel) => pixel.Alpha == 255 && pixel.Blue > 150 && pixel.Red < 100;

        [Fact]
        public void DoodleIsSavedAndTheScratchBoardErasesItWhereTheFingerPasses()
        {
            if (File.Exists(Doodle)) File.Delete(Doodle);
            var phone = Phone.Registered();
            // Three points make a two-leg stroke whose lowest point is the middle one, at 400,300
            // on the pad.
            phone.Do("tap CheckDistress\ntap textView5\nbutton OK\ndraw signaturePad 100,100 400,300 700,150");

            // Only a Send that reaches the Deed screen is expected to have written the file.
            Assert.Contains("== Deed ==", phone.Do("tap Send"));
            using (var saved = SKBitmap.Decode(Doodle))
                Assert.Contains(saved.Pixels, IsStroke);

            // The doodle lies 300 px down the board: the stroke's first leg passes (155,405)
            // and its lowest point is (305,505).
            var board = Path.Combine(phone.Home, "board.png");
            // OK dismisses what Send left open, and the snap writes the board view into this
            // test's HOME so its pixels can be read.
            phone.Do($"button OK\nsnap draw_board {board}");
            using (var before = SKBitmap.Decode(board))
                Assert.True(IsStroke(before.GetPixel(155, 405)));
            // Wipes a band across the whole screen width, then captures the board again for
            // comparison with the first snapshot.
            phone.Do($"draw screen 0,350 1080,350\nsnap draw_board {board}");
            using var after = SKBitmap.Decode(board);
            // Where the swipe passed, the stroke is gone entirely, with alpha 0 rather than a new
            // colour.
            Assert.Equal(0, after.GetPixel(155, 405).Alpha);
            // A point just above the stroke's lowest point lies outside the wiped band and must
            // survive, which shows the erasing stays local to the finger's path.
            Assert.True(IsStroke(after.GetPixel(305, 502)));
            Assert.Equal(245, after.GetPixel(1000, 1000).Red);
        }

        [Fact]
        public void BlankPadSavesNothingAndStaysToBeDrawnOn()
        {
            if (File.Exists(Doodle)) File.Delete(Doodle);
            var phone = Phone.Registered();
            phone.Do("tap CheckDistress\ntap textView5\nbutton OK");

            // With nothing drawn, Send stays on the Draw screen and raises a dialog instead.
            var screen = phone.Do("tap Send");
            Assert.Contains("== Draw ==", screen);
            Assert.Contains("dialog:  | No signature to save. | [Okay]", screen);
            // This check proves the empty attempt wrote no file.
            Assert.False(File.Exists(Doodle));
            // After the dialog is dismissed, the same pad still takes a stroke and a second Send
            // succeeds, so the empty attempt left the pad usable.
            Assert.Contains("== Deed ==", phone.Do("button Okay\ndraw signaturePad 100,100 400,300\ntap Send"));
        }

        [Fact]
        public void BalloonOfTheChosenColourAndEmotionIsReleasedIntoTheSky()
        {
            var phone = Phone.Registered();
            phone.Do("tap CheckDistress\ntap textView6\nbutton OK");
            // Spinner index 3 picks the emotion whose label face_text then shows.
            Assert.Contains("TextView#face_text \"Frustrated\"", phone.Do("select spinner1 3"));
            phone.Do("tap button2\nbutton OK");
            // The trailing newline makes the drawable name match exactly, so a longer name such as
            // purpleSmall would not pass here.
            Assert.Contains("ImageView#emotion image @drawable/purple\n", phone.Do("select spinner1 2"));

            // The flying screen carries both earlier choices: the emotion text, the small form of
            // the chosen colour, and a playing background track.
            var fly = phone.Do("tap button1\nbutton OK\nbutton OK");
            Assert.Contains("TextView#backy \"Frustrated\"", fly);
            Assert.Contains("ImageView#game3bg image @drawable/game3bg3", fly);
            Assert.Contains("ImageView#ball image @drawable/purpleSmall\n", fly);
            Assert.Contains("player: th_0_3min playing", fly);

            var released = phone.Do("tap button1");
            Assert.DoesNotContain("Button#button1", released);
            // The optional digit lets any numbered variant of the balloon animation match.
            Assert.Matches(@"ImageView#ball image @drawable/purpleSmall anim @anim/game3animation\d?\n", released);
            // The sky does not appear at the moment of release, only after the 3000 ms wait.
            Assert.DoesNotContain("@drawable/sky", released);
            Assert.Contains("LinearLayout#main background @drawable/sky", phone.Do("wait 3000"));

            var back = phone.Do("back");
            Assert.Contains("== Distress ==", back);
            // Leaving the screen must also stop the player.
            Assert.DoesNotContain("player:", back);
        }

        [Fact]
        public void PlayButtonTogglesTheMusicAndItsIcon()
        {
            var phone = Phone.Registered();
            phone.Do("tap MusicBtn1");

            var playing = phone.Do("tap imageButton1");
            Assert.Contains("ImageButton#imageButton1 image @drawable/Pause1", playing);
            Assert.Contains("player: cold playing", playing);
            var paused = phone.Do("tap imageButton1");
            Assert.Contains("ImageButton#imageButton1 image @drawable/Play1", paused);
            Assert.DoesNotContain("player:", paused);

            // The track is left playing so that Up can be shown to stop it.
            phone.Do("tap imageButton1");
            Assert.DoesNotContain("player:", phone.Do("up"));
        }
    }
}
