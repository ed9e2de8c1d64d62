/*
 * Tests the parser module on the stub runtime. xUnit builds a new class instance for each test, so
 * each test gets a fresh module, started the same way as in the example program. Console output is
 * redirected into a StringWriter so that printed text can be checked. Responses go to string input
 * 0 with a carriage return added. Results are read back from string outputs, where profile n's
 * name sits at index n + 2, and from digital outputs 0 and 1.
 */
using System;
using System.IO;
using Crestron.Logos.SplusObjects;
using UserModule_CGI_RESPONSE_PARSER;
using Xunit;

namespace Tests
{
    public class CgiResponseParserTests
    {
        private readonly UserModuleClass_CGI_RESPONSE_PARSER module = new UserModuleClass_CGI_RESPONSE_PARSER("CGI_RESPONSE_PARSER", "1", CrestronStringEncoding.eEncodingASCII);
        private readonly StringWriter console = new StringWriter();

        public CgiResponseParserTests()
        {
            Console.SetOut(console);
            module.LogosSplusInitialize();
            module.LogosSimplSharpInitialize();
            module.FunctionMain(null);
        }

        private void Send(string response)
        {
            module.m_StringInputList[0].SetValue(response + "\r");
        }

        private string Text(uint index)
        {
            return module.m_StringOutputList[index].Value;
        }

        [Fact]
        public void StartPrintsInit()
        {
            // Start-up alone must print exactly this, before any response is sent.
            Assert.Equal("Init!\r\n", console.ToString());
        }

        [Fact]
        public void OnlineDevicesGiveOnlineAndTotalCounts()
        {
            Send("/request=queryOnlineDevice status=3/8");
            Assert.Equal("3", Text(0));
            Assert.Equal("8", Text(1));

            // An empty status must reset both counts to "0" rather than keep 3 and 8.
            Send("/request=queryOnlineDevice status=");
            Assert.Equal("0", Text(0));
            Assert.Equal("0", Text(1));
        }

        [Fact]
        public void ModeSetsManualOrAuto()
        {
            Send("/request=getMode mode=1");
            // Mode 1 raises output 1 and lowers output 0, and mode 0 does the reverse, so only one
            // of the two is high after each response.
            Assert.Equal(1, module.m_DigitalOutputList[1].Value);
            Assert.Equal(0, module.m_DigitalOutputList[0].Value);

            Send("/request=getMode mode=0");
            Assert.Equal(0, module.m_DigitalOutputList[1].Value);
            Assert.Equal(1, module.m_DigitalOutputList[0].Value);
        }

        [Fact]
        public void CurrentProfileTakesNameOrNumber()
        {
            Send("/request=getProfile profile=2 name=Movie Night");
            Assert.Equal("Movie Night", Text(2));

            // Without a name, output 2 falls back to "Profile " followed by the profile number.
            Send("/request=getProfile profile=2");
            Assert.Equal("Profile 2", Text(2));
        }

        [Fact]
        public void AllProfileNamesSetNineNamesUnlessNoData()
        {
            Send("/request=getAllProfileName profileName1=A ,profileName2=B ,profileName3=C ,profileName4=D ,profileName5=E");
            Send("/request=getAllProfileName NO DATA");
            // Only the state after both responses is checked: names 1 to 5 as sent, in outputs 3
            // to 7, and the unsent slots 6 to 9 as lowercase "profile N".
            Assert.Equal(new[] { "A", "B", "C", "D", "E", "profile 6", "profile 7", "profile 8", "profile 9" }, new[] { Text(3), Text(4), Text(5), Text(6), Text(7), Text(8), Text(9), Text(10), Text(11) });
        }

        [Fact]
        public void OneProfileNameSetsItsSlotUnlessEchoOrNoName()
        {
            // Here len=6 keeps only the first six characters, "Movies", for profile 3 in output 5.
            // The module must also print the specialDetectCase line checked below.
            Send("/request=getProfileName&profile=3 len=6,name=Movies and more");
            Assert.Equal("Movies", Text(5));
            Assert.Contains("specialDetectCase  = /request=getProfileName&profile=3 profile=1 !", console.ToString());

            Send("/request=getProfileName&profile=3 profile=1 len=4,name=Echo");
            Send("/request=getProfileName&profile=3 len=4");
            // A response carrying profile=1 and a response with no name must both leave output 5
            // unchanged.
            Assert.Equal("Movies", Text(5));

            // A length of 60 is cut to 50 characters, so profile 9's output 11 holds 50 x's.
            Send("/request=getProfileName&profile=9 len=60,name=" + new string('x', 60));
            Assert.Equal(new string('x', 50), Text(11));
        }
    }
}
