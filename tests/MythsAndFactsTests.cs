/*
 * One parameterised test covers every myths-and-facts topic. Each row names the topic button, its
 * screen and toolbar title, and the ids of one myth, its fact and that fact page's back label. The
 * loop opens the fact three times and leaves by a different route each time. The tail then checks
 * that the topic itself closes by both Up and Back.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace StressAppTest.Tests
{
    public class MythsAndFactsTests
    {
        /// <summary>
        /// A myth shows only its own fact page; the fact's back label, Back and Up each return to
        /// the myth list; Up and Back on the list close the topic.
        /// </summary>
        [Theory]
        [InlineData("myth_counselling", "Counselling", "Counseling and Therapy", "myth2", "fact2", "b2")]
        [InlineData("myth_mental", "Mental", "Mental Health and Well Being", "myth9", "fact9", "back9")]
        [InlineData("myth_anger", "Anger", "Anger", "myth4", "fact4", "b4")]
        [InlineData("myth_depression", "Depression", "Depression", "myth_3", "fact3", "back_main_2")]
        [InlineData("myth_addiction", "Addiction", "Addiction", "myth1", "fact1", "b1")]
        [InlineData("myth_suicide", "Stress", "Stress", "myth_2", "fact2", "back_main_1")]
        [InlineData("myth_marriage", "Relation", "Relationships", "myth_1", "fact1", "back_main")]
        public void MythShowsItsFactAndEveryWayBackReturnsToTheList(string topic, string screen, string title, string myth, string fact, string backLabel)
        {
            var phone = Phone.Registered();
            phone.Do("tap MusicBtn");
            Assert.Contains($"== {screen} ==\ntoolbar: {title} (up)\n", phone.Do("tap " + topic));

            // Each exit is tried from a freshly opened fact page, so one failing route cannot hide
            // another.
            foreach (var way in new[] { "tap " + backLabel, "back", "up" })
            {
                var page = phone.Do("tap " + myth);
                // The fact must be the flipper's first child, right after the line naming its
                // animations.
                Assert.Matches($@"ViewFlipper#\w+ in @anim/\w+ out @anim/\w+\n\s+LinearLayout#{fact}\n", page);
                // Exactly one fact layout may be on screen at a time.
                Assert.Single(Regex.Matches(page, "LinearLayout#fact"));
                // The list sits in a ScrollView, so its absence shows the fact page has replaced
                // the list.
                Assert.DoesNotContain("ScrollView", page);

                var list = phone.Do(way);
                Assert.Contains($"== {screen} ==", list);
                Assert.Contains("ScrollView", list);
                Assert.DoesNotContain("LinearLayout#fact", list);
            }

            // Up from the list returns to the topic menu. After the topic is reopened, Back
            // returns there too, and only then does Up reach home.
            Assert.Contains("== Maf_Main ==", phone.Do("up"));
            phone.Do("tap " + topic);
            Assert.Contains("== Maf_Main ==", phone.Do("back"));
            Assert.Contains("== MainActivity ==", phone.Do("up"));
        }
    }
}
