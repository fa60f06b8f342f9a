// Stand-in for the Xilium.CefGlue wrapper of the Chromium Embedded Framework, which no package
// registry here serves. It is no browser engine: it holds only the members that MediaManager, the
// host example and the tests call. A message that a frame sends is handed, as a copy, to the
// CefClient that the host registers as CefClient.Current; that client plays the browser process.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Xilium.CefGlue
{
    public enum CefProcessId
    {
        Browser,
        Renderer
    }

    public enum CefValueType
    {
        String,
        Binary
    }

    public abstract class CefClient
    {
        /// <summary>
        /// The browser process that frames send their messages to; without one there is no browser.
        /// </summary>
        public static CefClient Current { get; set; }

        protected internal abstract bool OnProcessMessageReceived(CefBrowser browser, CefFrame frame, CefProcessId sourceProcess, CefProcessMessage message);
    }

    public sealed class CefV8Context : IDisposable
    {
        public static CefV8Context GetCurrentContext() => new CefV8Context();

        public CefBrowser GetBrowser() => CefClient.Current == null ? null : new CefBrowser(CefClient.Current);

        public void Dispose() { }
    }

    public sealed class CefBrowser : IDisposable
    {
        internal readonly CefClient Client;

        internal CefBrowser(CefClient client)
        {
            Client = client;
        }

        public CefFrame GetMainFrame() => new CefFrame(this);

        public void Dispose() { }
    }

    public sealed class CefFrame : IDisposable
    {
        private readonly CefBrowser m_Browser;

        internal CefFrame(CefBrowser browser)
        {
            m_Browser = browser;
        }

        public void SendProcessMessage(CefProcessId target, CefProcessMessage message)
        {
            m_Browser.Client.OnProcessMessageReceived(m_Browser, this, CefProcessId.Renderer, message.Copy());
        }

        public void Dispose() { }
    }

    public sealed class CefProcessMessage : IDisposable
    {
        private CefProcessMessage(string name, CefListValue arguments)
        {
            Name = name;
            Arguments = arguments;
        }

        public static CefProcessMessage Create(string name) => new CefProcessMessage(name, new CefListValue());

        public string Name { get; }

        public CefListValue Arguments { get; }

        public CefProcessMessage Copy() => new CefProcessMessage(Name, Arguments.Copy());

        public void Dispose() { }
    }

    public sealed class CefListValue : IDisposable
    {
        private readonly List<object> m_Values = new List<object>();

        public int Count => m_Values.Count;

        public bool SetString(int index, string value) => Set(index, value);

        public bool SetBinary(int index, CefBinaryValue value) => Set(index, value);

        public string GetString(int index) => m_Values[index] as string;

        public CefBinaryValue GetBinary(int index) => m_Values[index] as CefBinaryValue;

        public CefValue GetValue(int index) => new CefValue(m_Values[index] is CefBinaryValue ? CefValueType.Binary : CefValueType.String);

        public CefListValue Copy()
        {
            var copy = new CefListValue();
            copy.m_Values.AddRange(m_Values);
            return copy;
        }

        private bool Set(int index, object value)
        {
            while (m_Values.Count <= index)
            {
                m_Values.Add(null);
            }
            m_Values[index] = value;
            return true;
        }

        public void Dispose() { }
    }

    public sealed class CefValue : IDisposable
    {
        private readonly CefValueType m_Type;

        internal CefValue(CefValueType type)
        {
            m_Type = type;
        }

        public CefValueType GetValueType() => m_Type;

        public void Dispose() { }
    }

    /// <summary>
    /// Like a CefGlue proxy, it can't be read once disposed.
    /// </summary>
    public sealed class CefBinaryValue : IDisposable
    {
        private byte[] m_Data;

        private CefBinaryValue(byte[] data)
        {
            m_Data = data;
        }

        public static CefBinaryValue Create(byte[] data) => new CefBinaryValue(data.ToArray());

        public long Size => Data.LongLength;

        public long GetData(byte[] buffer, long bufferSize, long dataOffset)
        {
            var count = Math.Min(bufferSize, Data.LongLength - dataOffset);
            Array.Copy(Data, dataOffset, buffer, 0, count);
            return count;
        }

        private byte[] Data => m_Data ?? throw new ObjectDisposedException(nameof(CefBinaryValue));

        public void Dispose()
        {
            m_Data = null;
        }
    }
}
