/*
 * Runs the CGI response parser module from the console. It builds the module, runs both initialize
 * calls and then its main function. Each line read from standard input goes to string input 0 with
 * a carriage return added. After each line, every digital and string output is printed.
 */
using System;
using System.Collections.Generic;
using Crestron.Logos.SplusObjects;
using UserModule_CGI_RESPONSE_PARSER;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            UserModuleClass_CGI_RESPONSE_PARSER module = new UserModuleClass_CGI_RESPONSE_PARSER("CGI_RESPONSE_PARSER", "1", CrestronStringEncoding.eEncodingASCII);
            module.LogosSplusInitialize();
            module.LogosSimplSharpInitialize();
            module.FunctionMain(null);
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                module.m_StringInputList[0].SetValue(line + "\r");
                // Every output is printed after each line, with its current value, including
                // outputs this line left unchanged.
                foreach (KeyValuePair<uint, DigitalOutput> output in module.m_DigitalOutputList)
                {
                    Console.WriteLine("digital output {0}: {1}", output.Key, output.Value.Value);
                }
                foreach (KeyValuePair<uint, StringOutput> output in module.m_StringOutputList)
                {
                    Console.WriteLine("string output {0}: {1}", output.Key, output.Value.Value);
                }
            }
        }
    }
}
