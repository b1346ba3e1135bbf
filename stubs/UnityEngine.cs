// A stand-in for the Unity engine, the host of this code, which is not rebuilt: only the members the code calls.
using System;

namespace UnityEngine
{
    public class Object
    {
        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)original.MemberwiseClone();
        }
    }

    public class GameObject : Object
    {
    }

    public class MonoBehaviour : Object
    {
    }

    public static class Debug
    {
        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    namespace Networking
    {
        public static class NetworkTransport
        {
            // Unity numbers connections from 1; error 2 is its wrong-connection code.
            public static void Send(int hostId, int connectionId, int channelId, byte[] buffer, int size, out byte error)
            {
                error = 2;
                if (connectionId < 1)
                    return;
                error = 0;
                Console.WriteLine("host " + hostId + " connection " + connectionId + " channel " + channelId + ": " + BitConverter.ToString(buffer, 0, size));
            }
        }
    }
}
