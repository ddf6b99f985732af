using System;
using System.Net;
using System.Runtime.InteropServices;
using Panasonic;

/// <summary>
/// The recorder's part: loads the module, then creates, opens and drives a Panasonic driver for the
/// camera at "address port user password", or for the camera stand-in on loopback without
/// arguments.
/// </summary>
internal static class Program
{
    /// <summary>
    /// Passed as the context of each command, and the host's completion calls print it back.
    /// </summary>
    private const uint ContextID = 1;

    private static unsafe int Main(string[] args)
    {
        CameraStandIn standIn = null;
        if (args.Length == 0)
        {
            standIn = new CameraStandIn("admin", "12345", "NAME=WV-NS202A\n",
                "UID=1234\nImageFormat=MPEG-4\nsDelivery=multi\niMultiAdd1=239\niMultiAdd2=192\niMultiAdd3=0\n" +
                "iMultiAdd4=20\niMultiPort=37004\niHttpPort=80\n");
            args = new[] { standIn.Address, standIn.Port.ToString(), "admin", "12345" };
        }

        // When arguments were given, standIn stays null, and using skips Dispose for null.
        using (standIn)
        {
            Console.WriteLine("Module loaded: {0}", Module1.moduleInitialized == 1);
            var t = (CqhPanasonic*) Module1.@new((uint) sizeof(CqhPanasonic));
            Module1.ConstructPanasonic(t, Ansi(args[0]), uint.Parse(args[1]), Ansi(args[2]), Ansi(args[3]));
            // The driver keeps its http client's pointer in a 4-byte slot, which holds it only
            // because @new keeps memory below 2 GB.
            var pHttpClient = (CqhPanasonicHttpClient*) (*(int*) ((byte*) t + 1208));

            Console.WriteLine("Open: {0}", (int) Module1.OpenPanasonic(t, ContextID));
            var bConnected = Module1.CheckConnection(t);
            Console.WriteLine("Connected: {0}", bConnected);
            // An unreachable camera ends the run with 0 after Open has reported 7 to the host.
            if (!bConnected)
            {
                return 0;
            }

            var sModelInfo = Module1.GetModelInfo(pHttpClient);
            Console.WriteLine("Model info: {0}", sModelInfo.Trim());
            var eDelivery = Module1.GetDeliveryMethod(pHttpClient);
            Console.WriteLine("Delivery: {0}", eDelivery);
            var bMulticast = eDelivery == CqhPanasonicHttpClient.PanasonicDeliveryMethod.eMulticast;
            if (bMulticast)
            {
                Console.WriteLine("Multicast: {0}:{1}", Module1.GetMulticastAddress(pHttpClient), Module1.GetMulticastPort(pHttpClient));
            }

            Console.WriteLine("UID: {0}", Module1.GetUid(pHttpClient));
            Console.WriteLine("NP1000 series: {0}", Module1.IsNp1000Series(pHttpClient));
            Console.WriteLine("Audio: {0}, microphone: {1}, sensors: {2}", Module1.SupportsAudio(t, sModelInfo),
                Module1.SupportsMicrophone(null, sModelInfo), Module1.SupportsSensors(t, sModelInfo));

            var pCamera = Module1.ConstructPanasonicCamera((CqhPanasonicCamera*) Module1.@new((uint) sizeof(CqhPanasonicCamera)));
            Module1.OnCameraStarted(pCamera, 0, ContextID, null);
            PrintCamera(t, pCamera);
            Module1.OnCameraStopped(pCamera, 0, ContextID);
            PrintCamera(t, pCamera);

            Console.WriteLine("RefreshCamera: {0}", (int) Module1.RefreshCamera(t, 1, ContextID));
            Console.WriteLine("StartCamera: {0}", (int) Module1.StartCamera(pCamera, 0, 0, ContextID));
            Console.WriteLine("RejectCameraCommand: {0}", (int) Module1.RejectCameraCommand(t, 1, ContextID));
            Console.WriteLine("Audio frame of 800 bytes, format 7: {0} ms", Module1.GetAudioFrameDuration(null, 7, 800));

            // Port 0 lets the system pick a free port when there is no multicast port to bind.
            var port = bMulticast ? (int) Module1.GetMulticastPort(pHttpClient) : 0;
            using (var udpClient = new CqhPanasonicUdpClient(new IPEndPoint(IPAddress.Any, port), null, (s_DebugEntity*) ((byte*) t + 1160)))
            {
                Console.WriteLine("UDP client bound to {0}", udpClient.Client.LocalEndPoint);
            }
        }

        return 0;
    }

    private static unsafe void PrintCamera(CqhPanasonic* t, CqhPanasonicCamera* pCamera)
    {
        Console.WriteLine("Camera 1: state {0}, active {1}, start timed out {2}", (int) Module1.GetCameraState(pCamera),
            Module1.IsCameraActive(t, pCamera), Module1.IsStartTimedOut(pCamera));
    }

    /// <summary>
    /// The copy lives in unmanaged memory because the constructors read sbyte* strings; an address
    /// of 16 bytes or more, terminator included, is stored empty by strcpy_s.
    /// </summary>
    private static unsafe sbyte* Ansi(string text)
    {
        return (sbyte*) Marshal.StringToHGlobalAnsi(text);
    }
}
