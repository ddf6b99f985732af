using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using Panasonic;

/// <summary>
/// The camera driver's start and the members its commands call: the construction of the driver,
/// its http client and its cameras, the open, and the string form of SendCommand.
/// </summary>
internal partial class Module1
{
    /// <summary>
    /// Lays out the http client's fields in storage from @new: the port at 12, the address at 16,
    /// the user at 32, the password at 288, the model info root at 544, the camera info root at
    /// 548, the multicast address root at 552, the multicast port at 556, the delivery method at
    /// 560 and the timeout in milliseconds at 564.
    /// </summary>
    internal static unsafe CqhPanasonicHttpClient* ConstructHttpClient(
        CqhPanasonicHttpClient* t,
        sbyte* szAddress,
        uint nPort,
        sbyte* szUser,
        sbyte* szPassword,
        int nTimeout)
    {
        *(int*) ((int*) t + 3) = (int) nPort;
        strcpy_s((sbyte*) ((int*) t + 4), 16u, szAddress);
        CopyName((NameBuffer*) ((int*) t + 8), szUser);
        CopyName((NameBuffer*) ((int*) t + 72), szPassword);
        ConstructRoot((StringRoot*) ((byte*) t + 544), "");
        ConstructRoot((StringRoot*) ((byte*) t + 548), "");
        ConstructRoot((StringRoot*) ((byte*) t + 552));
        *(int*) ((int*) t + 139) = 0;
        *(int*) ((int*) t + 140) = (int) CqhPanasonicHttpClient.PanasonicDeliveryMethod.eUnicast;
        *(int*) ((int*) t + 141) = nTimeout;
        return t;
    }

    /// <summary>
    /// Lays out the driver in storage from @new: its http client for the camera's address, with a
    /// fixed timeout of 5 s, in the 4-byte slot at 1208.
    /// </summary>
    internal static unsafe CqhPanasonic* ConstructPanasonic(CqhPanasonic* t, sbyte* szAddress, uint nPort, sbyte* szUser, sbyte* szPassword)
    {
        var pHttpClient = (CqhPanasonicHttpClient*) @new((uint) sizeof(CqhPanasonicHttpClient));
        ConstructHttpClient(pHttpClient, szAddress, nPort, szUser, szPassword, 5000);
        *(int*) ((byte*) t + 1208) = (int) pHttpClient;
        return t;
    }

    /// <summary>
    /// Opens the driver: a camera that does not answer gives 7; else the model info and the camera
    /// info are fetched, the first failing request's result ends it, and the camera info gives the
    /// delivery method and, for multicast, its address and port. The result goes to the host.
    /// </summary>
    internal static unsafe e_QSR_RESULT OpenPanasonic(CqhPanasonic* t, uint nContextID)
    {
        e_QSR_RESULT result;
        var pHttpClient = (CqhPanasonicHttpClient*) (*(int*) ((byte*) t + 1208));
        var pDebugEntity = (s_DebugEntity*) ((byte*) t + 876);
        var sModelInfo = "";
        var sCameraInfo = "";
        if (!CheckConnection(t))
        {
            result = (e_QSR_RESULT) 7;
        }
        else
        {
            result = SendCommand(pHttpClient, "cgi-bin/getinfo?FILE=1", ref sModelInfo, pDebugEntity, false);
            if (result == (e_QSR_RESULT) 0)
            {
                AssignRoot((StringRoot*) ((byte*) pHttpClient + 544), sModelInfo);
                result = SendCommand(pHttpClient, "cgi-bin/getuid?FILE=1&vcodec=mpeg4", ref sCameraInfo, pDebugEntity, false);
            }

            if (result == (e_QSR_RESULT) 0)
            {
                AssignRoot((StringRoot*) ((byte*) pHttpClient + 548), sCameraInfo);
                ParseDeliveryMethod(pHttpClient);
                if (GetDeliveryMethod(pHttpClient) == CqhPanasonicHttpClient.PanasonicDeliveryMethod.eMulticast)
                {
                    ParseMulticastSettings(pHttpClient);
                }
            }
        }

        NotifyOpenDone((CqhHardware*) t, result, nContextID);
        return result;
    }

    /// <summary>
    /// Lays out a camera in storage from @new: state 0, no start tick and no frame tick yet.
    /// </summary>
    internal static unsafe CqhPanasonicCamera* ConstructPanasonicCamera(CqhPanasonicCamera* t)
    {
        *(int*) ((int*) t + 163) = 0;
        *(long*) ((int*) t + 164) = 0;
        *(long*) ((int*) t + 166) = 0;
        return t;
    }

    /// <summary>
    /// Sends a command given as a string. The body of the answer goes into sResult and gives 0; an
    /// HTTP error status gives 1; no answer at all gives 7, and is logged.
    /// </summary>
    internal static unsafe e_QSR_RESULT SendCommand(
        CqhPanasonicHttpClient* t,
        string sCommand,
        ref string sResult,
        s_DebugEntity* pDebugEntity,
        bool bKeepAlive)
    {
        var text = string.Format("Http://{0}:{1}/{2}", new string((sbyte*) ((int*) t + 4)),
            (uint) (*(int*) ((int*) t + 3)), sCommand);
        var httpWebRequest = (HttpWebRequest) WebRequest.Create(text);
        httpWebRequest.Method = "GET";
        httpWebRequest.Timeout = *(int*) ((int*) t + 141);
        httpWebRequest.KeepAlive = bKeepAlive;
        if (HasCredentials(t))
        {
            httpWebRequest.Headers.Add(GetAuthorizationHeader(t));
        }

        try
        {
            using (var httpWebResponse = (HttpWebResponse) httpWebRequest.GetResponse())
            using (var streamReader = new StreamReader(httpWebResponse.GetResponseStream()))
            {
                sResult = streamReader.ReadToEnd();
            }
        }
        catch (WebException ex) when (ex.Response != null)
        {
            ex.Response.Close();
            return (e_QSR_RESULT) 1;
        }
        catch (WebException ex)
        {
            LogHttpError(t, "CqhPanasonicHttpClient::SendCommand", ex.Message, pDebugEntity);
            return (e_QSR_RESULT) 7;
        }

        return (e_QSR_RESULT) 0;
    }

    /// <summary>
    /// Logs an HTTP failure of the named function through the debug entity.
    /// </summary>
    internal static unsafe void LogHttpError(CqhPanasonicHttpClient* t, string sFunction, string sMessage, s_DebugEntity* pDebugEntity)
    {
        var szFunction = Marshal.StringToHGlobalAnsi(sFunction);
        var szMessage = Marshal.StringToHGlobalAnsi(sMessage);
        try
        {
            OutputDebugMessageFunc(null, 0, (sbyte*) szFunction, 0u, (sbyte*) szMessage, null, 0u, pDebugEntity, null);
        }
        finally
        {
            Marshal.FreeHGlobal(szFunction);
            Marshal.FreeHGlobal(szMessage);
        }
    }

    /// <summary>
    /// Reports a command's completion to the host.
    /// </summary>
    internal static unsafe void NotifyCommandDone(CqhPanasonic* t, e_QSR_RESULT eResult, uint nContextID)
    {
        NotifyGeneralDone((CqhHardware*) t, eResult, nContextID, 0u);
    }

    /// <summary>
    /// Storage for _Count device list nodes.
    /// </summary>
    internal static unsafe std.DeviceListNodes._Node* AllocateDeviceNodes(uint _Count, int __unnamed001)
    {
        return (std.DeviceListNodes._Node*) @new(_Count * (uint) sizeof(std.DeviceListNodes._Node));
    }

    /// <summary>
    /// Storage for _Count frame list nodes.
    /// </summary>
    internal static unsafe std.FrameListNodes._Node* AllocateFrameNodes(uint _Count, int __unnamed001)
    {
        return (std.FrameListNodes._Node*) @new(_Count * (uint) sizeof(std.FrameListNodes._Node));
    }
}
