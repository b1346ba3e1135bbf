/*
 * Holds one player's server-side state: a sequential ID, account and skin data, a spawned
 * character, clan, building tallies and ping statistics. The constructor takes an ID from the
 * static counter and passes it, with the skin's health, to the character. Send writes bytes to the
 * stored host and connection, and ChangeConnection rebinds those ids.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using Room.Server;
using Room.World_;
using Room.World_.Building_;

namespace Room
{
    public class Player
    {
        public static int count;
        /// <summary>
        /// Each read hands out the current count and then advances it, so the first player gets 0
        /// and reading twice uses up two IDs.
        /// </summary>
        public static int GenerateID { get { return count++; } }

        public int ID { get; private set; }

        public string Nickname;
        public long AccountID;
        public int SkinID;
        public World_.Character Character;

        public int Host { get; private set; }
        public int Connection { get; private set; }
        
        public Clan Clan;
        
        public Dictionary<int, Building> Buildings = new Dictionary<int, Building>();
        /// <summary>
        /// Limits are matched to BuildingsCounts by index, with four slots in each.
        /// </summary>
        public int[] BuildingsMaxCounts = new[] {30, 15, 7, 6};
        public int[] BuildingsCounts = new int[4];

        public DateTime lastMoveTime;
        public int MovesCount;
        public int AllPing;

        public int Rating;

        public float Ping
        {
            // Averages AllPing over MovesCount, so 300 over 3 moves gives 100. With no moves it
            // reports float.MaxValue.
            get
            {
                if (MovesCount != 0)
                    return (float)AllPing / MovesCount;
                else
                    return float.MaxValue;
            }

            // The assigned value is ignored, and any assignment resets both totals.
            set
            {
                MovesCount = 0;
                AllPing = 0;
            }
        }

        public bool disconnected = false;
        public bool HasConnection = true;

        public Player(int connection, int host, long accountID, string nickname, int skinid)
        {
            this.ID = GenerateID;
            this.Host = host;
            this.Connection = connection;
            this.AccountID = accountID;
            this.Nickname = nickname;
            this.lastMoveTime = DateTime.Now;
            this.SkinID = skinid;
            // skinid must be a valid index into SkinHealths; its health is read first, so a bad
            // one throws before the character is instantiated.
            int health = NetworkResources.SkinHealths[skinid];
            Character = GameObject.Instantiate(NetworkResources.Character);
            Character.Init(ID, health);
        }

        public void Send(int channel, byte[] buffer, int length)
        {
            // Sends are dropped while disconnected, until ChangeConnection clears the flag.
            if (disconnected)
                return;
            byte error;
            NetworkTransport.Send(Host, Connection, channel, buffer, length, out error);
            if (error != 0)
                Debug.LogError(error);
        }

        public void ChangeConnection(int host, int connection)
        {
            disconnected = false;
            Host = host;
            Connection = connection;
        }
    }
}
