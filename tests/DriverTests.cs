/*
 * Runs the driver against a local HTTP camera that answers with fixed model and camera info texts
 * and checks credentials. The tests open the driver and send commands over the network. They parse
 * delivery, multicast and identity settings from texts written straight into the HTTP client, and
 * they walk a camera object through its start and stop callbacks. Host reports go to standard
 * output and failures to standard error, so Driver.Capture collects both.
 */
using System;
using System.IO;
using Panasonic;
using Xunit;

public unsafe class DriverTests
{
    /// <summary>
    /// Each key=value pair ends in a newline; the multicast text carries the four address parts and
    /// the port that the parsing tests read back.
    /// </summary>
    private const string ModelInfo = "NAME=WV-NP1004\n";
    private const string MulticastInfo = "UID=1234\nImageFormat=MPEG-4\nsDelivery=multi\niMultiAdd1=239\niMultiAdd2=192\n" +
        "iMultiAdd3=0\niMultiAdd4=20\niMultiPort=37004\niHttpPort=80\n";

    [Fact]
    public void Open_FetchesTheCamerasInfoAndReportsToTheHost()
    {
        using (var camera = new CameraStandIn("admin", "12345", ModelInfo, MulticastInfo))
        {
            var t = Driver.New(camera.Address, camera.Port, "admin", "12345");
            var result = (e_QSR_RESULT) (-1);

            // Context 5 is passed through unchanged to the NotifyOpenDone report.
            var output = Driver.Capture(() => result = Module1.OpenPanasonic(t, 5), out _);

            Assert.Equal(0, (int) result);
            Assert.Equal("NotifyOpenDone: result 0, context 5", output.Trim());
            // Opening stores both fetched texts verbatim in the driver's HTTP client.
            Assert.Equal(ModelInfo, Module1.GetModelInfo(Driver.Client(t)));
            Assert.Equal(MulticastInfo, Module1.GetCameraInfo(Driver.Client(t)));
        }
    }

    [Fact]
    public void Open_AnswersSevenWhenTheCameraIsGoneAndTheFailingResultOnAWrongPassword()
    {
        // Not in a using block, because the camera is disposed midway to make the second open
        // fail.
        var camera = new CameraStandIn("admin", "12345", ModelInfo, MulticastInfo);
        var wrongPassword = Driver.New(camera.Address, camera.Port, "admin", "54321");
        var gone = Driver.New(camera.Address, camera.Port, "admin", "12345");

        // The camera is reachable even with a bad password, yet opening then gives 1.
        Assert.True(Module1.CheckConnection(wrongPassword));
        Assert.Equal(1, (int) Module1.OpenPanasonic(wrongPassword, 1));
        camera.Dispose();
        var result = (e_QSR_RESULT) (-1);
        // Once the camera is disposed, the open answers 7 and the HTTP client writes its
        // SendCommand error to standard error.
        Driver.Capture(() => result = Module1.OpenPanasonic(gone, 1), out var error);

        Assert.Equal(7, (int) result);
        Assert.Contains("CqhPanasonicHttpClient::SendCommand: ", error);
        Assert.False(Module1.CheckConnection(gone));
    }

    [Fact]
    public void Commands_ReachTheCameraWithTheDriversCredentials()
    {
        using (var camera = new CameraStandIn("admin", "12345", ModelInfo, MulticastInfo))
        {
            var t = Driver.New(camera.Address, camera.Port, "admin", "12345");
            var noPassword = Driver.New(camera.Address, camera.Port, "admin", "");

            // Both calls pass the first driver's debug entity; only the HTTP client, and so the
            // password, differs between them, giving 0 and 1.
            Assert.Equal(0, (int) Module1.SendCommand(Driver.Client(t), Driver.Ansi("cgi-bin/set_basic?"), Driver.Entity(t), true));
            Assert.Equal(1, (int) Module1.SendCommand(Driver.Client(noPassword), Driver.Ansi("cgi-bin/set_basic?"), Driver.Entity(t), true));
            // FILE=1 returns the model info text as a readable stream.
            using (var reader = new StreamReader(Module1.GetHttpStream(Driver.Client(t), Driver.Ansi("cgi-bin/getinfo?FILE=1"), Driver.Entity(t))))
            {
                Assert.Equal(ModelInfo, reader.ReadToEnd());
            }

            Stream stream = null;
            // An unknown path gives a null stream plus a GetHttpStream message on standard error,
            // not an exception.
            Driver.Capture(() => stream = Module1.GetHttpStream(Driver.Client(t), Driver.Ansi("cgi-bin/none"), Driver.Entity(t)), out var error);
            Assert.Null(stream);
            Assert.Contains("CqhPanasonicHttpClient::GetHttpStream: ", error);
        }
    }

    [Fact]
    public void StreamSettings_ComeFromTheCameraInfo()
    {
        var unicast = WithInfo(ModelInfo, "sDelivery=uni\n");
        var multicast = WithInfo(ModelInfo, MulticastInfo);
        var noMarkers = WithInfo(ModelInfo, "sDelivery=multi\n");

        // The getters below report what these parse calls left in each client.
        Module1.ParseDeliveryMethod(unicast);
        Module1.ParseDeliveryMethod(multicast);
        Module1.ParseMulticastSettings(multicast);

        Assert.Equal(CqhPanasonicHttpClient.PanasonicDeliveryMethod.eUnicast, Module1.GetDeliveryMethod(unicast));
        Assert.Equal(CqhPanasonicHttpClient.PanasonicDeliveryMethod.eMulticast, Module1.GetDeliveryMethod(multicast));
        Assert.Equal("239.192.0.20", Module1.GetMulticastAddress(multicast));
        Assert.Equal(37004u, Module1.GetMulticastPort(multicast));
        // Delivery set to multi without any iMultiAdd or iMultiPort lines makes the multicast
        // parse throw ArgumentOutOfRangeException.
        Assert.Throws<ArgumentOutOfRangeException>(() => Module1.ParseMulticastSettings(noMarkers));
    }

    [Fact]
    public void Identity_ComesFromTheCameraAndModelInfo()
    {
        Assert.Equal(1234u, Module1.GetUid(WithInfo(ModelInfo, MulticastInfo)));
        // A camera info text without a UID line gives 0.
        Assert.Equal(0u, Module1.GetUid(WithInfo(ModelInfo, "sDelivery=uni\n")));
        // Both the NP1000 and NP1004 names count as the series; the NS202A does not.
        Assert.True(Module1.IsNp1000Series(WithInfo("NAME=WV-NP1000\n", "")));
        Assert.True(Module1.IsNp1000Series(WithInfo("NAME=WV-NP1004\n", "")));
        Assert.False(Module1.IsNp1000Series(WithInfo("NAME=WV-NS202A\n", "")));
    }

    [Fact]
    public void Camera_StartsAndStops()
    {
        var pCamera = NewCamera();
        var before = Module1.QSR_GetTickCount();

        // Result 0 with context 3 moves the camera to state 2 and stamps the last frame tick with
        // the current tick count, so the tick must be at least the one read before the call.
        var started = Driver.Capture(() => Module1.OnCameraStarted(pCamera, 0, 3, null), out _);

        Assert.Equal("OnStartCameraDone: result 0, context 3", started.Trim());
        Assert.Equal(2, (int) Module1.GetCameraState(pCamera));
        Assert.True(Module1.IsCameraActive(null, pCamera));
        Assert.True(Module1.GetLastFrameTick(pCamera) >= before);
        Assert.False(Module1.IsStartTimedOut(pCamera));

        var stopped = Driver.Capture(() => Module1.OnCameraStopped(pCamera, 0, 3), out _);

        Assert.Equal("OnStopCameraDone: result 0, context 3", stopped.Trim());
        // Stopping moves the camera to state 5, which no longer counts as active.
        Assert.Equal(5, (int) Module1.GetCameraState(pCamera));
        Assert.False(Module1.IsCameraActive(null, pCamera));
    }

    [Fact]
    public void Camera_FailedStartStaysActiveAndTimesOutAfterTwentySeconds()
    {
        var pCamera = NewCamera();

        // Result 1 sets state 3, which still counts as active, and leaves the last frame tick at
        // 0.
        Driver.Capture(() => Module1.OnCameraStarted(pCamera, (e_QSR_RESULT) 1, 3, null), out _);

        Assert.Equal(3, (int) Module1.GetCameraState(pCamera));
        Assert.True(Module1.IsCameraActive(null, pCamera));
        Assert.Equal(0ul, Module1.GetLastFrameTick(pCamera));
        *(long*) ((byte*) pCamera + 656) = (long) Module1.QSR_GetTickCount() - 20001;
        Assert.True(Module1.IsStartTimedOut(pCamera));
    }

    private static CqhPanasonicCamera* NewCamera()
    {
        // Allocates with the module's new operator and runs the camera constructor on that memory,
        // as Driver.New does for the driver.
        return Module1.ConstructPanasonicCamera((CqhPanasonicCamera*) Module1.@new((uint) sizeof(CqhPanasonicCamera)));
    }

    /// <summary>
    /// The http client of a driver whose model info and camera info are the given texts.
    /// </summary>
    private static CqhPanasonicHttpClient* WithInfo(string sModelInfo, string sCameraInfo)
    {
        var pHttpClient = Driver.Client(Driver.New("127.0.0.1", 80, "admin", "12345"));
        // Offset 544 takes the model info and 548 the camera info, in the parameters' order.
        Module1.AssignRoot((StringRoot*) ((byte*) pHttpClient + 544), sModelInfo);
        Module1.AssignRoot((StringRoot*) ((byte*) pHttpClient + 548), sCameraInfo);
        return pHttpClient;
    }
}
