/*
 * Command-line tool that loads a client configuration from JSON and builds an AtolClient that logs
 * to the console. Depending on the second argument, it then registers a sale, registers a refund
 * or fetches a receipt report. Sale files are read in the payload type that matches the configured
 * FFD version, and every reply goes through Print.
 */
using AtolRestClient.ClientV4.Model;
using AtolRestClient.ClientV5.Model;
using AtolRestClient.Common;
using AtolRestClient.Common.Enums;
using AtolRestClient.Common.Extensions;
using AtolRestClient.Common.Models;
using RestSharp;
using Serilog;
using System;
using System.IO;

namespace AtolRestClient.Example
{
    /// <summary>
    /// Usage: CONFIG sell FILE | CONFIG refund FILE | CONFIG check UUID
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var config = File.ReadAllText(args[0]).GetObjectFromJson<ClientConfig>();
            var client = new AtolClient(config, new LoggerConfiguration().WriteTo.Console().CreateLogger());

            // An unknown command matches no case, so nothing is sent or printed; fewer than two
            // arguments throw IndexOutOfRangeException before any request is made.
            switch (args[1])
            {
                case "sell":
                    Print(client.RegisterSell(ReadSale(config, args[2])));
                    break;
                case "refund":
                    Print(client.RegisterSellRefund(ReadSale(config, args[2])));
                    break;
                case "check":
                    Print(client.GetCheck(args[2]));
                    break;
            }
        }

        /// <summary>
        /// The sale file is read in the payload format that the config's FFDVersion selects.
        /// </summary>
        private static ISellData ReadSale(ClientConfig config, string path)
        {
            var json = File.ReadAllText(path);
            // Only FFD1Dot05 selects SellDataV4; every other version reads the file as SellDataV5.
            return config.FFDVersion == FFDVersion.FFD1Dot05 ? json.GetObjectFromJson<SellDataV4>() : json.GetObjectFromJson<SellDataV5>();
        }

        private static void Print<T>(IRestResponse<T> response)
        {
            Console.WriteLine($"Status: {(int)response.StatusCode} {response.StatusCode}");
            // Data is null when the body could not be read, and ToJson then yields an empty
            // string, so an empty line is printed.
            Console.WriteLine(response.Data.ToJson());
            if (response.ErrorException != null)
            {
                Console.WriteLine(response.ErrorException.Message);
                Console.WriteLine(response.Content);
            }
        }
    }
}
