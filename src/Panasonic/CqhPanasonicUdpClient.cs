/*
 * A UdpClient subclass that holds a receive flag, an event that starts signalled, and raw pointers
 * to a handler and a debug entity, all set the same way by both constructors.
 */
using System.Threading;
using System.Net;
using System.Net.Sockets;
using Panasonic.wv_cmn;

namespace Panasonic
{
    /// <summary>
    /// UDP client for receive responses from the Ip Camera and raising notifications
    /// </summary>
    public unsafe class CqhPanasonicUdpClient : UdpClient
    {
        private bool m_bKeepOnRecieving;
        private AutoResetEvent m_pEvent;
        /// <summary>
        /// Both pointers are stored as given, with no null check, so the memory they point to must
        /// outlive this object.
        /// </summary>
        private CPanasonicHandler* m_pCallbacksInterface;
        private s_DebugEntity* m_pDebugEntity;

        /// <summary>
        /// The base UdpClient binds the socket to this local endpoint.
        /// </summary>
        public CqhPanasonicUdpClient(IPEndPoint pEndPoint, CPanasonicHandler* pCallbacksInterface, s_DebugEntity* pDebugEntity)
            : base(pEndPoint)
        {
            m_bKeepOnRecieving = false;
            // Starting signalled lets the first wait pass at once, and each later wait blocks
            // until Set is called again.
            m_pEvent = new AutoResetEvent(true);
            m_pCallbacksInterface = pCallbacksInterface;
            m_pDebugEntity = pDebugEntity;
        }

        public CqhPanasonicUdpClient(CPanasonicHandler* pCallbacksInterface, s_DebugEntity* pDebugEntity)
            : base()
        {
            m_bKeepOnRecieving = false;
            m_pEvent = new AutoResetEvent(true);
            m_pCallbacksInterface = pCallbacksInterface;
            m_pDebugEntity = pDebugEntity;
        }
    }
}
