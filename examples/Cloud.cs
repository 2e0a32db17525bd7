/*
 * Runs ClientExtended calls against a service URL one after another, printing each result along
 * with the error the client recorded for it. Failures show up in LastErrorCode and
 * LastErrorMessage. A failed step does not stop the run; later steps go on, with null inputs where
 * needed.
 */
using System;
using RestSharp;
using TorbeVik.Voice.Cloud.ClientExtended;
using TorbeVik.Voice.Cloud.Data;

namespace Examples
{
    /// <summary>
    /// cloud URL SESSION: logs in with the session id, stores a licence, lists the licences,
    /// starts a transcript session and reports its progress, printing each result and the
    /// client's last error.
    /// </summary>
    static class Cloud
    {
        public static int Run(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: cloud URL SESSION");
                return 2;
            }
            // AutoReconnect is off. CurrentApplication labels the transcript session started
            // below.
            var client = new ClientExtended(new RestClient(args[1]), false) { CurrentApplication = "Examples" };
            Console.WriteLine($"Login: {client.Login(args[2])} user {client.CurrentUser}{Error(client)}");
            // Using Ticks makes the licence text differ on each run.
            Console.WriteLine($"StoreLicense: {client.StoreLicense(new LicenseDto { Product = "Dictate", License = "LIC-" + DateTime.Now.Ticks })}{Error(client)}");
            var licenses = client.GetLicenses();
            Console.WriteLine($"GetLicenses: {licenses?.Count.ToString() ?? "null"}{Error(client)}");
            if (licenses != null) foreach (var license in licenses) Console.WriteLine($"  {license.Product} {license.License}");
            var transcript = client.StartTranscript(TaskType.Dictation, "mic", "general");
            Console.WriteLine($"StartTranscript: {transcript?.Id ?? "null"} {transcript?.Description}{Error(client)}");
            // If StartTranscript failed, transcript?.Id passes null; the call still runs and its
            // error is printed.
            Console.WriteLine($"ProgressTranscript: {client.ProgressTranscript(transcript?.Id, 30, false)}{Error(client)}");
            Console.WriteLine($"ProgressTranscript: {client.ProgressTranscript(transcript?.Id, 12, true)}{Error(client)}");
            return 0;
        }

        static string Error(ClientExtended client)
        {
            // A code of 0 is OK and appends nothing. Otherwise the number and the enum name are
            // shown, for example " (error 6 E6NotLoggedIn: Not logged in.)". An HTTP 404 with no
            // JSON body prints 404 twice, because the enum has no member for it.
            return client.LastErrorCode == 0 ? "" : $" (error {(int)client.LastErrorCode} {client.LastErrorCode}: {client.LastErrorMessage})";
        }
    }
}
