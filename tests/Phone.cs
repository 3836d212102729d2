using System;
using System.IO;
using Android;
using Xunit;

// One device at a time: each test sets HOME for its own run.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StressAppTest.Tests
{
    /// <summary>The app started on the stand-in device, with a HOME of its own.</summary>
    sealed class Phone
    {
        public readonly Device Device;
        public readonly string Home;

        public Phone(string home = null)
        {
            Home = home ?? Directory.CreateTempSubdirectory().FullName;
            Environment.SetEnvironmentVariable("HOME", Home);
            Device = new Device(typeof(Person).Assembly);
            Screen = Device.Start();
        }

        /// <summary>What the last command printed.</summary>
        public string Screen { get; private set; }

        /// <summary>Runs the commands, one a line, as a user types them.</summary>
        public string Do(string commands)
        {
            foreach (var line in commands.Split('\n'))
                Screen = Device.Run(line);
            return Screen;
        }

        /// <summary>A new user who fills in the registration form and reaches the home screen.</summary>
        public static Phone Registered()
        {
            var phone = new Phone();
            phone.Do("type txtName Ann\ntype txtEmail ann@example.com\ntype txtAge 34\ntype txtCity Pune\ntap imgAdd");
            return phone;
        }
    }
}
