/*
 * Tests the licence key check and the trial period. A key that SetPassword refuses must leave the
 * manager unregistered and write no regist.xml. The trial start is planted by StartedHoursAgo: it
 * sets PeriodManager's private startTime through reflection, so SetSettingStart writes a past
 * start into a Settings object. A second PeriodManager then reads that start back with Init and
 * reports IsElapsed and IsCrack. Each test begins from the constructor's fresh data folder, so no
 * start from another test is found.
 */
using System;
using System.IO;
using System.Reflection;
using BELLERO;
using KeywordTool;
using Xunit;

namespace KeywordTool.Tests
{
    public class LicenceTests
    {
        /// <summary>
        /// A fresh data folder, the program's key values and trial length, and a temp-file name of
        /// this test's own so no earlier trial start is found.
        /// </summary>
        public LicenceTests()
        {
            TestEnv.NewDataPath();
            AppInfo.UniqueText = Guid.NewGuid().ToString("N");
            AppInfo.PublicKey = "<RSAKeyValue><Modulus>0gNxe8iP6Q5xZIPGoigFnPHQslKtzcSPpeTjpYvGjLMayjGMLIu4YIqoSiMNcASdB4qY0RUV7YB//HxQrUga9AEFtOC98CJ15Flg6gQnh3J3lHm8RsYJjqWoXC3PlWmbYqBE2A7wsqoY6MenhwuWxCQqlgmBy0qvWLmv2uTdUh8=</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
            AppInfo.Hash = "QUk/AOlH3TJiceSSeaNISnyfFjk=";
            // The trial theory below expects this default to give ten days.
            AppInfo.TestDays = Default.TestDays;
        }

        /// <summary>
        /// Settings holding a trial start the given number of hours ago, written by
        /// PeriodManager.SetSettingStart.
        /// </summary>
        private static Settings StartedHoursAgo(double hours)
        {
            PeriodManager writer = new PeriodManager();
            // startTime is private, so reflection sets it. SetSettingStart then writes this moment
            // instead of the current one; for hours = 24 the stored start is one day before
            // UtcNow.
            typeof(PeriodManager).GetField("startTime", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(writer, DateTime.UtcNow.AddHours(-hours));
            Settings settings = new Settings();
            writer.SetSettingStart(settings);
            return settings;
        }

        /// <summary>
        /// The cases run from text that is not Base64, through nothing, to Base64 strings of short
        /// and long length, so the refusal must hold whether or not the key decodes.
        /// </summary>
        [Theory]
        [InlineData("not a key!")]
        [InlineData("")]
        [InlineData("AAAA")]
        [InlineData("AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA=")]
        public void AWrongKeyIsRefusedAndNothingIsStored(string key)
        {
            RegistManager manager = new RegistManager();

            Assert.False(manager.SetPassword(key, null));

            Assert.False(manager.Registered);
            // The fresh data folder must still lack regist.xml, so a refused key leaves nothing on
            // disk.
            Assert.False(File.Exists(Path.Combine(AppInfo.DataPath, "regist.xml")));
        }

        /// <summary>
        /// 239 and 241 hours bracket the 240-hour end: one hour before it the trial runs, one hour
        /// after it has elapsed. IsCrack staying false shows an untouched stored start is not taken
        /// as tampering.
        /// </summary>
        [Theory]
        [InlineData(10 * 24 - 1, false)]
        [InlineData(10 * 24 + 1, true)]
        public void TheTrialEndsTenDaysAfterTheStoredStart(double hoursAgo, bool elapsed)
        {
            PeriodManager period = new PeriodManager();

            period.Init(StartedHoursAgo(hoursAgo));

            Assert.Equal(elapsed, period.IsElapsed);
            Assert.False(period.IsCrack);
        }

        [Fact]
        public void ClearingTheStoredStartDoesNotRestartTheTrial()
        {
            // This first PeriodManager reads an 11-day (264-hour) start. The test expects that
            // start to be kept apart from the Settings object, so the second manager still reports
            // elapsed when given an empty Settings.
            new PeriodManager().Init(StartedHoursAgo(11 * 24));
            PeriodManager period = new PeriodManager();

            period.Init(new Settings());

            Assert.True(period.IsElapsed);
        }

        // null keeps the value PeriodManager wrote.
        [Theory]
        [InlineData("00-00-00-00-00-00-00-00", null)]
        [InlineData(null, "AAAAAAAAAAAAAAAAAAAAAA==")]
        [InlineData("zz", null)]
        [InlineData("00-00", null)]
        public void ATamperedStartEndsTheTrial(string m0, string m1)
        {
            // A start one day old is well inside the trial, so an IsElapsed of true below can come
            // only from the altered values being caught.
            Settings settings = StartedHoursAgo(24);
            settings.M0 = m0 ?? settings.M0;
            settings.M1 = m1 ?? settings.M1;
            PeriodManager period = new PeriodManager();

            period.Init(settings);

            // Each altered M0 or M1 must set IsCrack, and a tampered start also counts as an ended
            // trial.
            Assert.True(period.IsCrack);
            Assert.True(period.IsElapsed);
        }
    }
}
