/*
 * A console entry point that builds a dynamic request from five command-line arguments, calls
 * getPhotoGrap, and prints the task's result once it completes.
 */
using MileTor.PhotoGraph;
using System;
using System.Dynamic;
using System.Windows.Forms;

internal static class Program
{
    private static void Main(string[] args)
    {
        dynamic request = new ExpandoObject();
        // The arguments must come in this order: interface, format, total, interval and
        // auto-connect; a missing or unparsable value throws.
        request.asPhotoInterface = int.Parse(args[0]);
        request.asImageFormat = args[1];
        request.asCapturesTotal = int.Parse(args[2]);
        request.asCapturesTimes = int.Parse(args[3]);
        request.asIsAutoConnect = bool.Parse(args[4]);
        // 对话框在本线程继续, 故泵消息
        var task = new PhotoGraphMethods().getPhotoGrap(request);
        while (!task.IsCompleted)
            Application.DoEvents();
        Console.WriteLine(task.Result);
    }
}
