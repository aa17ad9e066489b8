/*
 * Tests PipeController, the harness's named-pipe server, by playing the add-in's side with a
 * client stream. Each connection carries one newline-ended question and gets back one line. A
 * plain message goes to onMessageReceived, whose result is the answer. A message with bars goes to
 * onPostMessageReceived as a name and a text, and is answered with the OK GUID. Handlers are
 * attached before StartListening, and every test closes the controller in its finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Revit.PrintHarness;
using Xunit;

namespace RevitPrintHarness.Tests
{
    // One class, so the tests that share the pipe's name run one after another.
    public class PipeControllerTests
    {
        /// <summary>
        /// Little endian with no byte order mark, so the first characters either side reads belong
        /// to the message itself.
        /// </summary>
        private static readonly Encoding Encoding = new UnicodeEncoding(false, false);

        // The add-in's side: one message a connection, answered with one line.
        private static string Send(string message)
        {
            using (NamedPipeClientStream client = new NamedPipeClientStream(".", PHPipeInfo.PHPipeName, PipeDirection.InOut))
            {
                client.Connect(5000);
                // The writer is not disposed, because disposing it would close the pipe before the
                // answer is read. The using block closes the client after ReadLine returns.
                StreamWriter writer = new StreamWriter(client, Encoding);
                writer.Write(message + "\n");
                writer.Flush();
                return new StreamReader(client, Encoding).ReadLine();
            }
        }

        /// <summary>
        /// A connect within 300 ms means a server instance is waiting, and a TimeoutException means
        /// none is.
        /// </summary>
        private static bool PipeIsOpen()
        {
            using (NamedPipeClientStream client = new NamedPipeClientStream(".", PHPipeInfo.PHPipeName, PipeDirection.InOut))
            {
                try
                {
                    client.Connect(300);
                    return true;
                }
                catch (TimeoutException)
                {
                    return false;
                }
            }
        }

        [Fact]
        public void AnswersTheAddInsQuestionsAndPostsAndStopsOnCoreClosing()
        {
            ViewDataMgr viewMgr = new ViewDataMgr(new PrintHarnessList("host", new[] { "view-1" }));
            List<string> posts = new List<string>();
            PipeController pipe = new PipeController();
            // The handler's string result becomes the answer line, so "NextView" is answered with
            // the next view's id.
            pipe.onMessageReceived += message => viewMgr.NextView();
            pipe.onPostMessageReceived += (message, text) => posts.Add(message + " " + text);
            pipe.StartListening();
            try
            {
                Assert.Equal("view-1", Send("NextView"));
                // Handing out view-1 marks it as busy in the ViewDataMgr.
                Assert.Equal(ItemStatus.Busy, viewMgr.CurrentViewStatus);
                // No view left: the empty answer is sent as its GUID.
                Assert.Equal(PHPipeInfo.EmptyStringGUID, Send("NextView"));
                Assert.Equal(PHPipeInfo.OkStringGUID, Send("ViewFinished|9f467ea9-247e-4f06-9fe9-e9b02c2a987a"));
                Assert.Equal(PHPipeInfo.OkStringGUID, Send("CoreClosing|1d3c4f3e-0d5b-4c55-a2a1-7a0c9a8e2f10"));

                Assert.Equal(new[] { "ViewFinished 9f467ea9-247e-4f06-9fe9-e9b02c2a987a", "CoreClosing 1d3c4f3e-0d5b-4c55-a2a1-7a0c9a8e2f10" }, posts);
                // After CoreClosing the server stops listening, which this poll sees within 3 s as
                // connects that time out.
                Assert.True(SpinWait.SpinUntil(() => !PipeIsOpen(), 3000));
            }
            finally
            {
                pipe.Close();
            }
        }

        [Fact]
        public void NoWaitForCallBackIsAnsweredBeforeThePostIsHandled()
        {
            ManualResetEvent handled = new ManualResetEvent(false);
            ManualResetEvent release = new ManualResetEvent(false);
            PipeController pipe = new PipeController();
            pipe.onPostMessageReceived += (message, text) =>
            {
                // The handler blocks until it is released, so an answer the client already holds
                // cannot have waited for it.
                release.WaitOne(10000);
                handled.Set();
            };
            pipe.StartListening();
            try
            {
                // The third bar-separated field, NoWaitForCallBack, gets the OK answer back while
                // the post handler is still blocked.
                Assert.Equal(PHPipeInfo.OkStringGUID, Send("CoreStarted|9f467ea9-247e-4f06-9fe9-e9b02c2a987a|NoWaitForCallBack"));
                Assert.False(handled.WaitOne(0));
                release.Set();
                Assert.True(handled.WaitOne(5000));
            }
            finally
            {
                // Set again, so that a failed assertion does not leave the handler's thread
                // waiting the full 10 s.
                release.Set();
                pipe.Close();
            }
        }

        [Fact]
        public async Task AQuestionNobodyAnswersEndsTheListeningAndTheAnswerNeverComes()
        {
            PipeController pipe = new PipeController();
            pipe.StartListening();
            // Send runs on the thread pool because it blocks in ReadLine until an answer comes or
            // the pipe ends.
            Task<string> answer = Task.Run(() => Send("NextView"));
            try
            {
                // With no onMessageReceived handler attached, the question is still unanswered
                // after a second.
                Assert.NotSame(answer, await Task.WhenAny(answer, Task.Delay(1000)));
            }
            finally
            {
                pipe.Close();
            }
            // Closing the harness's end ends the add-in's wait without an answer.
            Assert.Same(answer, await Task.WhenAny(answer, Task.Delay(5000)));
            // ReadLine returns null at the end of the stream, which is what the client gets once
            // the server side closes.
            Assert.Null(await answer);
            Assert.False(PipeIsOpen());
        }
    }
}
