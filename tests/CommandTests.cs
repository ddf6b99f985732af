/*
 * Checks driver entry points that need no camera: each listed command is called with null pointers
 * and plain arguments, and the tests cover how results, console reports, audio frame durations,
 * model-name rules, UDP binding and name copying come out. The host report is read from standard
 * output through Driver.Capture.
 */
using System.Net;
using Panasonic;
using Xunit;

public unsafe class CommandTests
{
    [Fact]
    public void Commands_AreRefused()
    {
        // Each command gets a null driver or camera pointer, so the expected result cannot depend
        // on a connection; all twenty must give 1.
        var results = new[]
        {
            Module1.RefreshCamera(null, 1, 0),
            Module1.SetSensitivity(null, 1, null, 0),
            Module1.SetPrerecordTime(null, 1, 5, 0),
            Module1.StartSensor(null, 1, 1, 0),
            Module1.ActivateAlarm(null, 1, 0, 1, 0),
            Module1.ChangeTime(null, null, null, 0),
            Module1.SetBlockmap(null, 1, null, 0, 0, 0, 0, 0),
            Module1.SetRelay(null, 1, 0, 0, 0),
            Module1.SetOutputs(null, 0, null, 0),
            Module1.QSD_GetHWFPS_Rate(null, 1, 0, null, 0),
            Module1.ChangeVideo(null, null, null, null, 0, 0),
            Module1.StartCamera(null, 0, 0, 0),
            Module1.StopCamera(null, 0),
            Module1.StartCameraDirectDisplay(null, null, 0, 0),
            Module1.UpdateCameraDirectDisplay(null, null, 0),
            Module1.StopCameraDirectDisplay(null, 0),
            Module1.SetCameraSensitivity(null, null, 0),
            Module1.SetCameraPrerecordTime(null, 5, 0),
            Module1.ActivateCameraAlarm(null, 0, 1, 0),
            Module1.SetCameraBlockmap(null, null, 0, 0, 0, 0, 0),
        };

        Assert.All(results, result => Assert.Equal(1, (int) result));
    }

    [Fact]
    public void RejectCameraCommand_AcceptsTheCallAndReportsTheRefusalToTheHost()
    {
        // Seeded with -1 so that the assertion below proves the lambda ran and stored a value.
        var result = (e_QSR_RESULT) (-1);

        var output = Driver.Capture(() => result = Module1.RejectCameraCommand(null, 1, 9), out _);

        Assert.Equal(0, (int) result);
        // The call itself returns 0 while the host is told result 1 with the caller's context 9,
        // so both values are checked.
        Assert.Equal("NotifyGeneralDone: result 1, context 9", output.Trim());
    }

    [Fact]
    public void GetAudioFrameDuration_FollowsTheFormatsRate()
    {
        // With the same 800, the expected duration changes with the format code: 7 gives 100 and
        // 64 gives 160.
        Assert.Equal(100u, Module1.GetAudioFrameDuration(null, 7, 800));
        Assert.Equal(160u, Module1.GetAudioFrameDuration(null, 64, 800));
        Assert.Equal(80u, Module1.GetAudioFrameDuration(null, 100, 160));
        // Format 1 gives 0 instead of a duration.
        Assert.Equal(0u, Module1.GetAudioFrameDuration(null, 1, 800));
    }

    [Fact]
    public void ModelRules_FollowTheModelName()
    {
        // Only the NAME= line is given. The WJ-NT304 has audio and a microphone and the WV-NP1004
        // has neither, yet the NP1004 still counts as supported.
        Assert.True(Module1.SupportsAudio(null, "NAME=WV-NS202A"));
        Assert.True(Module1.SupportsAudio(null, "NAME=WJ-NT304"));
        Assert.False(Module1.SupportsAudio(null, "NAME=WV-NP1004"));
        Assert.True(Module1.SupportsMicrophone(null, "NAME=WJ-NT304"));
        Assert.False(Module1.SupportsMicrophone(null, "NAME=WV-NP1004"));
        Assert.False(Module1.SupportsSensors(null, "NAME=WV-NS202A"));
        Assert.True(Module1.IsSupportedCamera(null, "NAME=WV-NP1004"));
        // A UID line alone does not match when the driver pointer is null.
        Assert.False(Module1.MatchesUid(null, "UID=1234"));
    }

    [Fact]
    public void UdpClient_BindsToTheGivenEndpointOrNone()
    {
        // Port 0 lets the operating system pick a free port, which is why the check below asks
        // only for a nonzero one. The using blocks dispose both clients.
        using (var bound = new CqhPanasonicUdpClient(new IPEndPoint(IPAddress.Loopback, 0), null, null))
        using (var unbound = new CqhPanasonicUdpClient(null, null))
        {
            var endpoint = (IPEndPoint) bound.Client.LocalEndPoint;
            Assert.Equal(IPAddress.Loopback, endpoint.Address);
            Assert.NotEqual(0, endpoint.Port);
            // The constructor without an endpoint leaves the socket unbound.
            Assert.False(unbound.Client.IsBound);
        }
    }

    [Fact]
    public void CopyName_CopiesANameThatFitsAndEmptiesOneThatDoesNot()
    {
        var name = stackalloc sbyte[256];

        // The stack buffer is reused, so the second copy must overwrite this first name.
        Assert.Equal(0, Module1.CopyName((NameBuffer*) name, Driver.Ansi("admin")));
        Assert.Equal("admin", new string(name));
        // A 256-character name leaves no byte for the terminating zero in the 256-byte buffer, so
        // the copy gives 34 and leaves an empty string instead of a cut-off one.
        Assert.Equal(34, Module1.CopyName((NameBuffer*) name, Driver.Ansi(new string('x', 256))));
        Assert.Equal("", new string(name));
    }
}
