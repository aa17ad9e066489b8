using System;
using System.Text;
using System.IO.Pipes;
using Autodesk.BatchPrint.Utility;
using System.Security;
using System.Threading;
using Revit.PrintHarness;
using System.Runtime.InteropServices;
using Revit.PrintHarness.PHUtility;

namespace Revit.PrintHarness
{
    public class PipeController
    {
        public PipeController() { }

        public event MessageReceivedDelegate onMessageReceived;
        public event PostMessageReceivedDelegate onPostMessageReceived;
         public void StartListening()
        {
            // The pipe is created on the calling thread, so creation errors reach the caller
            // instead of the listening thread.
            m_handle = PipeHelper.CreatePipe(PHPipeInfo.PHPipeName);

            m_listeningThread = new Thread(new ThreadStart(Listening));
            if (m_listeningThread == null)
            {
                throw new InvalidOperationException("Create a thread for listening pipe error.");
            }

            m_listeningThread.Start();


        }

        public void Close()
        {
            if (m_listeningThread != null && m_listeningThread.IsAlive)
            {
                m_listeningThread.Abort();
            }

            PipeHelper.CloseServer(m_handle);
        }

        private void PipeThreadFailClose()
        {
            Close();
            throw new Exception("Listening in pipe thread failed.", null);
        }

        private IntPtr m_handle = IntPtr.Zero;
        private Thread m_listeningThread = null;
        private bool m_canClosePipe = false;

        private void Listening()
        {
            try
            {
                do
                {
                    // Each pass serves one client: connect, read one message, reply inside
                    // ProcessMessage, then disconnect so that the next client can connect.
                    PipeHelper.ServerConnect(m_handle);
                    // Because named pipe protocol will append a new-line symbol, GetString() function of UnicodeEncoding 
                    // will get more characters than GUID (for example "GUID\n" instead of "GUID") directly,
                    string receivedText = PipeHelper.ReadData(m_handle);
                    ProcessMessage(receivedText);
                    PipeHelper.Disconnect(m_handle);
                }
                while (!m_canClosePipe);
                PipeHelper.CloseServer(m_handle);
            }
            catch (Exception)
            {
                // Any error closes the server and rethrows on the listening thread.
                PipeThreadFailClose();
            }
        }


         // example for return
        //PH_LoadAllFamilyRecord|9f467ea9-247e-4f06-9fe9-e9b02c2a987a|NoWaitForCallBack
        // PipeTest_GetMessage|9f467ea9-247e-4f06-9fe9-e9b02c2a987a|NoWaitForCallBack  //from PipeCS not used in PH.
        // PH_PreLoadFamily|9f467ea9-247e-4f06-9fe9-e9b02c2a987a|NoWaitForCallBack
        private void ProcessMessage(string msgText)
        {
            // use string directly. when switch case, use command.ToString();
            // for instance , switch(command.ToString()) { case "VP_TEST":  }
            string command = string.Empty;
            string guid = string.Empty;
            // should send result back immediately only if the string message contains this flag
            bool isReturnImmediately = msgText.Contains(PHPipeInfo.NoWaitMsgBackID);
            // The message containing flag of "NoWaitForCallBack" will be cut off.
            if (isReturnImmediately)
            {
                msgText = msgText.Replace(PHPipeInfo.NoWaitMsgBackID, "");
            }

            // When a message including GUID is received, it should be separated into
            // two strings. It is good for expanding and use case label conditions.
            // For example: "GUID|UpdateFileName|C:\...", write this part to struct Message_Example,
            // GUID is message ID, UpdateFileName is message type and C:\.. is message text.
            int separatorIndex = msgText.IndexOf(PHPipeInfo.SeparatorGUID);
            if (-1 != separatorIndex)
            {
                command = msgText.Substring(0, separatorIndex);
                guid = msgText.Substring(separatorIndex);
                guid = guid.Replace(PHPipeInfo.SeparatorGUID, "");
            }
            else
            {
                command = msgText;
            }

            // command may be a PostMessage
            if (Enum.IsDefined(typeof(PostMessage), command))
            {
                PostMessage postMessage = (PostMessage)Enum.Parse(typeof(PostMessage), command);
                if (postMessage == PostMessage.CoreClosing)
                {
                    // The flag is set before the message is handled, so the loop ends after this
                    // reply has been written.
                    this.m_canClosePipe = true;
                }
                ProcessPostMessage(postMessage, guid, isReturnImmediately);
            }
            else if (Enum.IsDefined(typeof(ReceiveMessage), command))
            {
                ProcessReceiveMessage(command);
            }
        }
        /// <summary>
        /// This method handles both multi-thread and single-thread scenarios.
        /// In both scenarios, the parameter msgType is defined in enum type ReceiveMessage
        /// and the string variable msg is the message text describing the msg.
        /// </summary>
        /// <param name="msg"></param>
        private void ProcessReceiveMessage(string msg)
        {
            try
            {
                ReceiveMessage msgType = (ReceiveMessage)Enum.Parse(typeof(ReceiveMessage), msg);
                // Invoking onMessageReceived with no subscriber throws a NullReferenceException.
                // The answer is written back, and an empty answer is sent as EmptyStringGUID.
                string resultString = onMessageReceived(msgType);

                if (string.IsNullOrEmpty(resultString))
                {
                    resultString = PHPipeInfo.EmptyStringGUID;
                }
                PipeHelper.WriteData(m_handle, resultString);
            }
            catch (Exception error)
            {
                throw error;
            }
        }


        // enum type PostMessage is the type of messages which POST to Print Harness from Revit Add-In
        private void ProcessPostMessage(PostMessage msgType, string text, bool returnImmediately)
        {
            try
            {
                // In a synchronous event scenario, a return of string containing GUID should be written into pipe.
                // And then it will invokes post messages and received "OKStringGUID".
                // For example, vp.dll post UpdateProgressBar, returns "C:\Program Files\Autodesk\PrintHarness\WorkingFolder\GUID"
                // and then it invokes post message, received a return back "OKStringGUID".
                if (returnImmediately)
                {
                    PipeHelper.WriteData(m_handle, PHPipeInfo.OkStringGUID);
                    onPostMessageReceived(msgType, text);
                }
                else
                {
                    onPostMessageReceived(msgType, text);
                    PipeHelper.WriteData(m_handle, PHPipeInfo.OkStringGUID);
                }
            }
            catch (Exception error)
            {
                throw error;
            }
        }
    }
}
