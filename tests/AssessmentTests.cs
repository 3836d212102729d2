using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace StressAppTest.Tests
{
    /// <summary>
    /// Each scale, opened from the home screen through Assessment, scores its answers and shows
    /// its band's message; the bands are given as "total:message|..." at the edges the code names.
    /// </summary>
    public class AssessmentTests
    {
        /// <summary>Answers that add up to the total, each within its question's maximum.</summary>
        static IEnumerable<int> Answers(int total, IEnumerable<int> maxima) =>
            maxima.Select(max => { int answer = Math.Min(max, total); total -= answer; return answer; }).ToList();

        static string Result(Phone phone, string submit)
        {
            var screen = phone.Do("tap " + submit);
            // Back closes the dialog, which takes the taps while it is open, so the next band's
            // commands reach the scale's screen.
            phone.Do("back");
            return Regex.Match(screen, @"dialog: Result \| (.*)\n").Groups[1].Value;
        }

        static void AssertBands(Phone phone, string submit, string bands, int[] maxima, Func<int, int, string> answer)
        {
            foreach (var band in bands.Split('|').Select(b => b.Split(':')))
            {
                // Answers fills the questions in order, each up to its maximum: a total of 20 over
                // five questions of 4 gives 4,4,4,4,4, and 9 gives 4,4,1,0,0. The callback gets
                // the question number counted from 1. ToList keeps the running total from being
                // spent again on a second enumeration.
                phone.Do(string.Join("\n", Answers(int.Parse(band[0]), maxima).Select((value, i) => answer(i + 1, value))));
                Assert.Contains(band[1], Result(phone, submit));
            }
        }

        /// <summary>
        /// Each question is a seek bar from 0 to max, and the top band edge is questions × max, as
        /// 14 × 4 = 56 for as_5.
        /// </summary>
        [Theory]
        [InlineData("as_5", "submit", 14, 4, "0:LOW STRESS|19:LOW STRESS|20:Moderate intensity|39:Moderate intensity|40:HIGH STRESS|56:HIGH STRESS")]
        [InlineData("as_6", "b1", 10, 3, "14:low self-esteem|15:within normal range|25:within normal range|26:high self- esteem|30:high self- esteem")]
        [InlineData("as_7", "b1", 9, 7, "35:not be suffering from fatigue|36:symptoms of being fatigues|63:symptoms of being fatigues")]
        [InlineData("as_9", "submit", 10, 5, "9:Please answer all the questions|10:do not suffer from test anxiety|19:do not suffer from test anxiety|20:some of the characteristics|35:some of the characteristics|36:unhealthy level|50:unhealthy level")]
        [InlineData("as_10", "submit", 12, 5, "11:Please answer all the questions|12:Dissatisfied|27:Dissatisfied|28:Moderately satisfied|43:Moderately satisfied|44:Extremely Satisfied|60:Extremely Satisfied")]
        [InlineData("as_11", "submit", 10, 5, "0:No signs|19:No signs|20:MILD DEPRESSION|24:MILD DEPRESSION|25:MODERATE DEPRESSION|29:MODERATE DEPRESSION|30:SEVERE DEPRESSION|50:SEVERE DEPRESSION")]
        [InlineData("as_12", "submit", 7, 3, "0:MILD Anxiety|5:MILD Anxiety|6:MODERATE Anxiety|10:MODERATE Anxiety|11:SEVERE Anxiety|15:SEVERE Anxiety|16:Anxiety Disorder|21:Anxiety Disorder")]
        [InlineData("as_13", "submit", 7, 5, "11:may not be at the best|12:moderately satisfied|22:moderately satisfied|23:doing very well|35:doing very well")]
        public void SliderScaleShowsTheMessageOfItsTotalsBand(string scale, string submit, int questions, int max, string bands)
        {
            var phone = Phone.Registered();
            phone.Do("tap RateBtn\ntap " + scale);
            AssertBands(phone, submit, bands, Enumerable.Repeat(max, questions).ToArray(), (i, value) => $"seek seekBar{i} {value}");
        }

        /// <summary>
        /// maxima holds one digit per question, its highest answer. An answer v taps the button at
        /// index v of the list, counting from 0. So "444444422" on as_3 gives seven questions that
        /// go up to R12 and two that go up to R3.
        /// </summary>
        [Theory]
        [InlineData("as_3", "submit", "group", "R1 R2 R3 R11 R12", "444444422", "7:intake is healthy|8:slightly higher|15:slightly higher|16:brief counseling|19:brief counseling|20:very high|32:very high")]
        [InlineData("as_4", "submit", "group", "R1 R2 R3 R11 R12", "4444444", "7:not have clinically significant|8:Sub threshold|14:Sub threshold|15:moderate severity|21:moderate severity|22:Severe Clinical|28:Severe Clinical")]
        [InlineData("as_8", "b1", "radiogroup", "rd1 rd2 rd3 rd4 rd5", "44444444", "15:may be higher than usual|16:some ability to handle|25:some ability to handle|26:handle your anger effectively|32:handle your anger effectively")]
        public void RadioScaleShowsTheMessageOfItsTotalsBand(string scale, string submit, string group, string buttons, string maxima, string bands)
        {
            var phone = Phone.Registered();
            phone.Do("tap RateBtn\ntap " + scale);
            // Nothing checked scores 0, the first band.
            Assert.Contains(bands.Split('|')[0].Split(':')[1], Result(phone, submit));
            var button = buttons.Split(' ');
            // A tap checks one button and unchecks the rest of its group, so each band replaces
            // the previous band's choices.
            AssertBands(phone, submit, bands, maxima.Select(c => c - '0').ToArray(), (i, value) => $"tap {group}{i}/{button[value]}");
        }
    }
}
