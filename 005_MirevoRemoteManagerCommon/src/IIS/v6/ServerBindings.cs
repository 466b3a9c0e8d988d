/*
 * A typed collection of ServerBinding entries built on CollectionBase, with a helper that renders
 * the bindings in IP:port:header form, each followed by a comma.
 */
using System;
using System.ServiceProcess;
using System.Collections;
using System.Collections.Generic;

namespace Mirevo.RemoteManager.Common.IIS.v6
{
      /// <summary>IIS服务端口绑定集合
      /// </summary>
      [Serializable]
      public class ServerBindings : CollectionBase
      {
        /// <summary>添加
        /// </summary>
        /// <param name="value"></param>
        public void Add(ServerBinding value)
        {
            List.Add(value);
        }

        /// <summary>
        /// Works on the lst argument rather than on this instance. Each binding becomes
        /// "IP:Port:Header,", so an empty IP and header on port 80 give ":80:,". Every entry,
        /// including the last, ends with a comma.
        /// </summary>
        public string HandleToAdsiObj(ServerBindings lst)
        {
            string vbCr = "";
            var i1 = lst.GetEnumerator();

            while (i1.MoveNext())
            {
                var I = (ServerBinding)i1.Current;
                vbCr = vbCr + (I.IPAddress + ":" + I.Port + ":" + I.Header + ",");
            }
            return vbCr;
        }

        /// <summary>从Index处开始
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public ServerBinding IndexOf(int index)
        {
            // Returns the element at the given position rather than searching for one; an
            // out-of-range index throws.
            return (ServerBinding)List[index];
        }

        /// <summary>移除
        /// </summary>
        /// <param name="value"></param>
        public void Remove(ServerBinding value)
        {
            List.Remove(value);
        }

        /// <summary>默认属性
        /// </summary>
        public ServerBinding this[int index]
        {
            get { return (ServerBinding)List[index]; }
            set { List[index] = value; }
        }
    }
}
