/*
 * Each test builds a Run, which reserves a temporary folder and a loopback port. It may start
 * Gateway.dll on that port with a data file and wait until the port accepts connections. It then
 * starts a built program with dotnet, in that folder and with API_GATEWAY set, and collects the
 * program's output. Assertions read the files and log lines the program left in the folder.
 * Dispose stops the gateway and deletes the folder.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runs each built program as a user does, with API_GATEWAY pointing at the gateway stand-in
    /// on a free loopback port, in a fresh working folder, and checks what the program left there.
    /// </summary>
    public class ProgramRunTests
    {
        /// <summary>
        /// The test output folder, where Start finds each program's dll and Gateway.dll, and where
        /// sample-data.json is read.
        /// </summary>
        static readonly string Bin = AppContext.BaseDirectory;
        static readonly string SampleData = Path.Combine(Bin, "sample-data.json");

        sealed class Run : IDisposable
        {
            public readonly string Folder = Directory.CreateTempSubdirectory("run").FullName;
            /// <summary>
            /// Binding port 0 lets the system choose a free port, which FreePort reads and then
            /// releases for the gateway to bind.
            /// </summary>
            public readonly string Gateway = "http://127.0.0.1:" + FreePort();
            Process gateway;

            public Run StartGateway(string dataFile)
            {
                gateway = Start("Gateway.dll", new Uri(Gateway).Port.ToString(), dataFile);
                // The gateway prints one line per request; draining its redirected output keeps
                // the pipe from filling and stalling the gateway.
                gateway.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
                // Polls up to 100 times, 100 ms apart, for about ten seconds in all. The first TCP
                // connection that succeeds shows the listener is up.
                for (int tries = 0; tries < 100; tries++)
                {
                    try
                    {
                        new TcpClient("127.0.0.1", new Uri(Gateway).Port).Dispose();
                        return this;
                    }
                    catch (SocketException)
                    {
                        Thread.Sleep(100);
                    }
                }
                throw new TimeoutException("The gateway stand-in did not start");
            }

            public (int ExitCode, string Output) Program(string dll)
            {
                using (Process program = Start(dll))
                {
                    // Standard error is read asynchronously while standard output is read to its
                    // end, so neither pipe can fill and block the child.
                    var error = program.StandardError.ReadToEndAsync();
                    string output = program.StandardOutput.ReadToEnd();
                    Assert.True(program.WaitForExit(60000));
                    // Standard error is appended to the output, so message checks see text from
                    // either stream.
                    return (program.ExitCode, output + error.Result);
                }
            }

            public string Path(params string[] parts)
            {
                return System.IO.Path.Combine(new[] { Folder }.Concat(parts).ToArray());
            }

            /// <summary>
            /// Where backslash is not a path separator, as on Linux, the programs' c:\temp paths
            /// are plain relative names. Their files then land inside Folder, the working
            /// directory, and Path.Combine joins such a name onto Folder.
            /// </summary>
            public string[] Log => File.ReadAllLines(Path(@"c:\temp\SIMS8Test.log"));

            Process Start(string dll, params string[] args)
            {
                ProcessStartInfo start = new ProcessStartInfo("dotnet") { WorkingDirectory = Folder, RedirectStandardOutput = true, RedirectStandardError = true };
                start.ArgumentList.Add(System.IO.Path.Combine(Bin, dll));
                args.ToList().ForEach(start.ArgumentList.Add);
                // Gateway.Address in each program sends every call, sign-in included, to this
                // address.
                start.Environment["API_GATEWAY"] = Gateway;
                return Process.Start(start);
            }

            static int FreePort()
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                int port = ((IPEndPoint)listener.LocalEndpoint).Port;
                listener.Stop();
                return port;
            }

            public void Dispose()
            {
                // Null-conditional because a Run that never calls StartGateway has no process.
                gateway?.Kill();
                gateway?.Dispose();
                // A recursive delete also removes everything the program wrote under its working
                // folder.
                Directory.Delete(Folder, true);
            }
        }

        [Fact]
        public void DemoCodeSavesTheLookupsAndLogsNoError()
        {
            using (Run run = new Run().StartGateway(SampleData))
            {
                (int exitCode, string output) = run.Program("DemoCode.dll");

                Assert.Equal(0, exitCode);
                // c:\temp\SIMSTestPost is the folder that CallInfo.SetCredentialsPostV2Upgrade
                // sets.
                JArray saved = (JArray)JObject.Parse(File.ReadAllText(run.Path(@"c:\temp\SIMSTestPost", "AttLookups.json")))["value"];
                Assert.Equal(JObject.Parse(File.ReadAllText(SampleData))["Lookups"].Count(), saved.Count);
                Assert.DoesNotContain("Error:", output);
                // ErrorCheck logs "Error:" for each failing response, so none in the output or the
                // log means every checked response held data.
                Assert.DoesNotContain(run.Log, line => line.Contains("Error:"));
            }
        }

        [Fact]
        public void V2TestSavesItsFilesAndEachPostRaisesTheCountByOne()
        {
            using (Run run = new Run().StartGateway(SampleData))
            {
                (int exitCode, string output) = run.Program("AttendanceTestV2.dll");

                Assert.Equal(0, exitCode);
                foreach (string file in new[] { "AttendanceSessionsv2.json", "AttendanceSessionsV3.json", "AttendanceCodesV3.json", "AttendanceRecordsV2.json", "AttendanceRecordsV3.json" })
                {
                    Assert.NotEmpty(JObject.Parse(File.ReadAllText(run.Path(@"c:\temp\SIMSTest", file)))["value"]);
                }
                string[] log = run.Log;
                Assert.Equal(Count(log, "Present Code before ") + 1, Count(log, " Present Code after"));
                Assert.Equal(Count(log, " I Code before ") + 1, Count(log, " I Code after"));
                Assert.Contains("Test Ends", log);
            }
        }

        static int Count(string[] log, string name)
        {
            // IndexOf gives -1 when the marker is missing, and log[-2] then throws, which fails
            // the test.
            int end = Array.IndexOf(log, "End of:" + name);
            // The line just before the marker must read like "Items returned: 12", which gives 12.
            return int.Parse(log[end - 1].Substring("Items returned: ".Length));
        }

        [Fact]
        public void V3TestReadsBackTheCodeOfEachPostedMark()
        {
            using (Run run = new Run().StartGateway(SampleData))
            {
                (int exitCode, string output) = run.Program("AttendanceTestV3.dll");

                Assert.Equal(0, exitCode);
                // Each line starting "Requested: " marks one read-back, and exactly two are
                // expected.
                string[] readBack = run.Log.Where(line => line.StartsWith("Requested: ")).ToArray();
                Assert.Equal(2, readBack.Length);
                foreach (string line in readBack)
                {
                    string[] words = line.Split(' ');
                    // The second and fourth space-separated words must be equal.
                    Assert.Equal(words[1], words[3]);
                }
                Assert.Contains(run.Log, line => line.EndsWith("Present is true"));
                Assert.Contains(run.Log, line => line.EndsWith("Present is false"));
                Assert.Contains("Test Ends", run.Log);
            }
        }

        [Theory]
        [InlineData("AttendanceTestV2.dll", "Learners", "CurrentPrimaryClass", null, "No learners returned - not worth continuing")]
        [InlineData("AttendanceTestV3.dll", "Sessions", "StartDateTime", "2019-06-03T09:00:00Z", "No session or attendance code to mark - not worth continuing")]
        public void TestStopsWithItsOwnMessageWhenAStepReturnsNothing(string dll, string list, string member, string value, string message)
        {
            // Takes every learner out of the class, or every session out of the test week.
            JObject data = JObject.Parse(File.ReadAllText(SampleData));
            foreach (JToken item in data[list])
            {
                // Assigning a null string stores a JSON null, which Store.LearnersIn reads as a
                // Guid? of null, so that learner matches no class.
                item[member] = value;
            }
            // A temporary copy leaves sample-data.json unchanged for the other tests.
            string dataFile = Path.GetTempFileName();
            File.WriteAllText(dataFile, data.ToString());
            try
            {
                using (Run run = new Run().StartGateway(dataFile))
                {
                    (int exitCode, string output) = run.Program(dll);

                    Assert.NotEqual(0, exitCode);
                    Assert.Contains(message, output);
                    // The program must stop by its own check, with a nonzero exit code and its
                    // message, not by a null dereference.
                    Assert.DoesNotContain("NullReferenceException", output);
                }
            }
            finally
            {
                File.Delete(dataFile);
            }
        }

        [Fact]
        public void WithTheGatewayUnreachableAProgramEndsWithoutCallingTheApi()
        {
            // No gateway is started, but API_GATEWAY still names the reserved port, so the sign-in
            // connection fails and BearerToken prints "Sign-in failed".
            using (Run run = new Run())
            {
                (int exitCode, string output) = run.Program("AttendanceTestV3.dll");

                Assert.Equal(0, exitCode);
                Assert.Contains("Sign-in failed", output);
                // Nothing at all, not even the log file, may appear in the working folder.
                Assert.Empty(Directory.EnumerateFileSystemEntries(run.Folder));
            }
        }
    }
}
