// Stand-in for the control processor's SIMPL+ runtime: the library functions the modules call.
// Positions are 1-based, as in SIMPL+.
using System;
using System.Globalization;
using System.Threading;
using Crestron.Logos.SplusObjects;

namespace Crestron.Logos.SplusLibrary
{
    public static class Functions
    {
        /// <summary>The first run of digits, skipping what comes before it; 0 when there is none.</summary>
        public static int Atoi(string text)
        {
            int at = 0, number = 0;
            while (at < text.Length && !char.IsAsciiDigit(text[at])) at++;
            while (at < text.Length && char.IsAsciiDigit(text[at])) number = number * 10 + (text[at++] - '0');
            return number;
        }

        public static int BoolToInt(bool value) { return value ? 1 : 0; }

        public static bool TestForTrue(int value) { return value != 0; }

        public static void ClearBuffer(CrestronString text) { text.UpdateValue(""); }

        /// <summary>Pauses the calling event for hundredths of a second while other events run.</summary>
        public static void Delay(int hundredths)
        {
            SplusObject.WaitOutsideTurn(() => Thread.Sleep(hundredths * 10));
        }

        /// <summary>Position of the first match, case-sensitive; 0 when absent or when the needle is empty.</summary>
        public static int Find(string needle, string text)
        {
            return needle.Length == 0 ? 0 : text.IndexOf(needle, StringComparison.Ordinal) + 1;
        }

        public static int GetLastModifiedArrayIndex(SignalEventArgs args)
        {
            return (int)(args.Index - args.ArrayBase) + 1;
        }

        public static string ItoA(int value) { return value.ToString(CultureInfo.InvariantCulture); }

        public static string Left(string text, int count) { return Mid(text, 1, count); }

        public static string Right(string text, int count) { return Mid(text, text.Length - count + 1, count); }

        public static int Length(string text) { return text.Length; }

        /// <summary>Count characters from start, clipped to the text.</summary>
        public static string Mid(string text, int start, int count)
        {
            int from = Math.Max(start, 1) - 1, to = Math.Min(start - 1 + count, text.Length);
            return to > from ? text.Substring(from, to - from) : "";
        }

        /// <summary>Takes the text up to and including the first delimiter out of source and returns it; "" when absent.</summary>
        public static string Remove(string delimiter, CrestronString source)
        {
            int at = Find(delimiter, source);
            if (at == 0) return "";
            string text = source, head = text.Substring(0, at - 1 + delimiter.Length);
            source.UpdateValue(text.Substring(head.Length));
            return head;
        }

        public static int SocketConnectClient(SplusTcpClient client, string address, ushort port, ushort reconnect)
        {
            return client.Connect(address, port);
        }

        public static int SocketDisconnectClient(SplusTcpClient client) { return client.Disconnect(); }

        public static int SocketSend(SplusTcpClient client, string text) { return client.Send(text); }
    }
}
