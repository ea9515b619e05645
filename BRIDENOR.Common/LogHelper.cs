/*
 * Provides fire-and-forget logging: WriteLog only enqueues text under a lock, while a pool thread
 * started by the static constructor dequeues one message at a time and passes it to every
 * registered writer, sleeping 30 ms whenever the queue is empty.
 */
using BRIDENOR.Commonn;
using System;
using System.Collections.Generic;
using System.Threading;

namespace BRIDENOR.Common
{
    public class LogHelper
    {
        public static Queue<String> ExceptionStringQueue = new Queue<string>();

        public static List<ILogWriter> LogWriterList = new List<ILogWriter>();

        static LogHelper()
        {
            LogWriterList.Add(new Log4NetWriter());

            // The worker loop never exits, so it runs for the life of the process and writes
            // messages in the order they were enqueued.
            ThreadPool.QueueUserWorkItem(o =>
            {
                while (true)
                {
                    lock (ExceptionStringQueue)
                    {
                        if (ExceptionStringQueue.Count > 0)
                        {
                            var exceptionString = ExceptionStringQueue.Dequeue();
                            foreach (var log in LogWriterList)
                            {
                                log.WriteLogInfo(exceptionString);
                            }
                        }
                        else
                        {
                            Thread.Sleep(30);
                        }
                    }
                }
            });
        }

        public static void WriteLog(string exceptionText)
        {
            lock (ExceptionStringQueue)
            {
                ExceptionStringQueue.Enqueue(exceptionText);
            }
        }
    }
}
