// Stand-in for the embedded Chromium browser library's plain types: settings, colours, event data,
// key and drag enums, the answer of a JavaScript callback, and the object repository of a browser.
using System;
using System.Collections.Generic;

namespace CefSharp
{
    public static class Cef
    {
        public static uint ColorSetARGB(uint a, uint r, uint g, uint b) => (a << 24) | (r << 16) | (g << 8) | b;
    }

    public class BrowserSettings
    {
        public BrowserSettings(bool autoDispose = false) { }
        public uint BackgroundColor { get; set; }
    }

    /// <summary>What a JavaScript callback answered.</summary>
    public class JavascriptResponse
    {
        public bool Success { get; set; }
        public object Result { get; set; }
    }

    /// <summary>A part of the page that drags the window.</summary>
    public class DraggableRegion
    {
    }

    public enum KeyType { RawKeyDown, KeyDown, KeyUp, Char }

    [Flags]
    public enum CefEventFlags { None = 0, CapsLockOn = 1, ShiftDown = 2, ControlDown = 4, AltDown = 8 }

    public class FrameLoadEndEventArgs : EventArgs
    {
        public FrameLoadEndEventArgs(IFrame frame) { Frame = frame; }
        public IFrame Frame { get; }
    }

    public class BindingOptions { }

    public class JavascriptBindingSettings
    {
        public bool LegacyBindingEnabled { get; set; }
    }

    /// <summary>The .NET objects a page may call, by name.</summary>
    public class JavascriptObjectRepository
    {
        private readonly Dictionary<string, object> m_objects = new Dictionary<string, object>();

        public JavascriptBindingSettings Settings { get; } = new JavascriptBindingSettings();

        /// <summary>Raised when the page asks for an object not yet registered ("Legacy" for all of them); no page runs here.</summary>
        public event EventHandler<JavascriptBindingEventArgs> ResolveObject;

        public void Register(string name, object objectToBind, bool isAsync = false, BindingOptions options = null)
        {
            if (m_objects.ContainsKey(name))
                throw new ArgumentException("Object already bound: " + name, nameof(name));
            m_objects[name] = objectToBind;
        }
    }

    public class JavascriptBindingEventArgs : EventArgs
    {
        public JavascriptBindingEventArgs(JavascriptObjectRepository repository, string name) { ObjectRepository = repository; ObjectName = name; }
        public JavascriptObjectRepository ObjectRepository { get; }
        public string ObjectName { get; }
    }
}

namespace CefSharp.Enums
{
    [Flags]
    public enum DragOperationsMask : uint { None = 0, Copy = 1, Link = 2, Generic = 4, Private = 8, Move = 16, Delete = 32, Every = uint.MaxValue }
}
