/*
 * Covers startup, registration, home navigation, the text screens and the contact form, each test
 * starting from a Phone with its own HOME. Registration results are checked both on screen and in
 * the SQLite file the app writes under HOME, which is read back through the same Person mapping.
 * One test reuses a registered HOME, so its second start skips the form.
 */
using System.IO;
using SQLite;
using Xunit;

namespace StressAppTest.Tests
{
    public class StartTests
    {
        [Fact]
        public void FirstRunRegistersTheUserAndOpensTheHomeScreen()
        {
            var phone = new Phone();
            Assert.Contains("== Registration ==", phone.Screen);

            var screen = phone.Do("type txtName Ann\ntype txtEmail ann@example.com\ntype txtAge 34\ntype txtCity Pune\ntap imgAdd");

            // StartsWith pins the order: the echoed command, then the home header and its toolbar,
            // with nothing in between.
            Assert.StartsWith("> tap imgAdd\n== MainActivity ==\ntoolbar: Stress Therapy\n", screen);
            Assert.Contains("toast: Registration Sucessful", screen);
            using var db = new SQLiteConnection(Path.Combine(phone.Home, "Detail_DB.db"));
            // Exactly one row is stored, and the age comes back as a number.
            var person = Assert.Single(db.Table<Person>());
            Assert.Equal(("Ann", "ann@example.com", 34, "Pune"), (person.Name, person.Email, person.Age, person.City));
        }

        [Fact]
        public void RegistrationWantsEveryFieldAndAProperEmailAndTakesOnlyDigitsForAge()
        {
            var phone = new Phone();
            phone.Do("type txtName Ann\ntype txtEmail ann@example.com\ntype txtAge 3a4");
            // The age field drops non-digits as they are typed, so 3a4 arrives as 34.
            Assert.Contains("EditText#txtAge \"34\"", phone.Screen);
            // City is still empty, so the missing-field message appears before any format check.
            Assert.Contains("toast: Fill Up All Fields", phone.Do("tap imgAdd"));

            // An address with no dot after the @ is rejected as improper.
            phone.Do("type txtCity Pune\ntype txtEmail ann@example");
            var screen = phone.Do("tap imgAdd");

            Assert.Contains("toast: Enter Proper Information", screen);
            Assert.Contains("== Registration ==", screen);

            // An age too large for a whole number is improper too, not a crash.
            screen = phone.Do("type txtEmail ann@example.com\ntype txtAge 99999999999\ntap imgAdd");
            Assert.Contains("toast: Enter Proper Information", screen);
            Assert.Contains("== Registration ==", screen);
            using var db = new SQLiteConnection(Path.Combine(phone.Home, "Detail_DB.db"));
            // GetTableInfo returns no columns when the table does not exist, so none of the failed
            // attempts created it.
            Assert.Empty(db.GetTableInfo("Person"));
        }

        [Fact]
        public void LaterRunGoesStraightHomeAndBackEndsTheApp()
        {
            // A second device started on the registered user's HOME stands for a later run.
            var phone = new Phone(Phone.Registered().Home);
            Assert.StartsWith("> start SplashActivity\n== MainActivity ==", phone.Screen);

            // Back on the home screen ends the app with exit code 0.
            Assert.EndsWith("app closed\n", phone.Do("back"));
            Assert.True(phone.Device.Closed);
            Assert.Equal(0, phone.Device.ExitCode);
        }

        [Fact]
        public void EachHomeEntryOpensItsScreenAndBackOrUpReturnsHome()
        {
            var phone = Phone.Registered();
            // Each entry is opened twice, once left by Back and once by Up, so both routes must
            // return home.
            foreach (var (entry, screen) in new[]
            {
                ("DidYouKnowBtn", "DidYouKnow"), ("MusicBtn", "Maf_Main"), ("RateBtn", "Assessment"), ("SolutionBtn", "FindSolution"),
                ("CheckDistress", "Distress"), ("ArticleBtn", "Articles"), ("MusicBtn1", "Music"), ("ContactFormBtn", "ContactForm"),
            })
            {
                Assert.Contains($"== {screen} ==", phone.Do("tap " + entry));
                Assert.Contains("== MainActivity ==", phone.Do("back"));
                phone.Do("tap " + entry);
                Assert.Contains("== MainActivity ==", phone.Do("up"));
            }
        }

        [Fact]
        public void TextScreensShowTheirTitleAndText()
        {
            var phone = Phone.Registered();
            foreach (var (entry, title, text) in new[]
            {
                ("DidYouKnowBtn", "Did You Know?", "Stress is the body's response"),
                ("ArticleBtn", "Articles", "Understanding stress"),
                ("SolutionBtn", "Find Solutions", "Ways to manage stress"),
            })
            {
                var screen = phone.Do("tap " + entry);
                Assert.Contains($"toolbar: {title} (up)\n", screen);
                // Only the opening of each body text is pinned, so the rest can change.
                Assert.Contains($"TextView \"{text}", screen);
                // Up returns home before the next entry is tapped.
                phone.Do("up");
            }
        }

        [Fact]
        public void ContactFormChecksItsFieldsThenHandsTheMessageToTheMailApp()
        {
            var phone = Phone.Registered();
            phone.Do("tap ContactFormBtn\ntype txtName Ann\ntype txtEmail ann@");
            // The message is still empty, so the missing-field check comes before the incomplete
            // email.
            Assert.Contains("toast: Fill Up All Fields", phone.Do("tap btnSend"));
            phone.Do("type txtMessage I feel better");
            // Every field is now filled, but the email lacks a domain.
            Assert.Contains("toast: Enter Proper Information", phone.Do("tap btnSend"));

            phone.Do("type txtEmail ann@example.com");
            var screen = phone.Do("tap btnSend");

            // The subject is built from the name. The body is the message, a blank line, then the
            // name and the email in angle brackets.
            Assert.Contains("intent: android.intent.action.SEND type=message/rfc822"
                + " android.intent.extra.SUBJECT=\"Stress Therapy: message from Ann\""
                + " android.intent.extra.TEXT=\"I feel better\\n\\nAnn <ann@example.com>\"\n", screen);
            // Once the message is handed off, the form closes back to home.
            Assert.Contains("== MainActivity ==", screen);
        }
    }
}
