/*
 * Tests for Player's joining, ping averaging and sending. Before each test the shared prefab and
 * skin healths are reset. Sending is checked by capturing what the transport writes and what gets
 * logged as errors.
 */
using System;
using System.IO;
using Room.Server;
using Room.World_;
using Xunit;

namespace Room.Tests
{
    public class PlayerTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so this runs before every one of them.
        /// </summary>
        public PlayerTests()
        {
            NetworkResources.Character = new Character();
            NetworkResources.SkinHealths = new[] {100, 150};
        }

        [Fact]
        public void JoiningTakesNextIdAndOwnCharacter()
        {
            var first = new Player(1, 0, 10, "Ann", 0);
            var second = new Player(2, 0, 11, "Bob", 1);
            // Only the gap between IDs is checked, since earlier tests may already have created
            // players.
            Assert.Equal(first.ID + 1, second.ID);
            Assert.NotSame(NetworkResources.Character, first.Character);
            Assert.NotSame(first.Character, second.Character);
            Assert.Equal(second.ID, second.Character.ID);
            // Skin index 1 picks SkinHealths[1], which is 150.
            Assert.Equal(150, second.Character.Health);
            // Skin index 2 is past the end of the two-entry array.
            Assert.Throws<IndexOutOfRangeException>(() => new Player(3, 0, 12, "Cid", 2));
        }

        [Fact]
        public void PingAveragesMovesAndAssigningResets()
        {
            var player = new Player(1, 0, 10, "Ann", 0);
            // With no moves counted, Ping reads float.MaxValue instead of dividing by zero.
            Assert.Equal(float.MaxValue, player.Ping);
            player.AllPing = 300;
            player.MovesCount = 3;
            // 300 / 3 = 100.
            Assert.Equal(100f, player.Ping);
            player.Ping = 5;
            Assert.Equal(0, player.AllPing);
            Assert.Equal(0, player.MovesCount);
        }

        [Fact]
        public void SendGoesToCurrentConnectionUnlessDisconnected()
        {
            var output = new StringWriter();
            var errors = new StringWriter();
            // Redirecting the console lets the transport's lines and the logged error codes be
            // compared as text.
            Console.SetOut(output);
            Console.SetError(errors);
            var player = new Player(1, 0, 10, "Ann", 0);
            var message = new byte[] {0x68, 0x69, 0x21};
            // A size of 2 sends only the first two bytes, 68-69.
            player.Send(2, message, 2);
            player.disconnected = true;
            player.Send(2, message, 2);
            player.ChangeConnection(3, 4);
            player.Send(2, message, 2);
            player.ChangeConnection(3, 0);
            player.Send(2, message, 2);
            // The send while disconnected writes nothing, and ChangeConnection(3, 4) moves later
            // sends to host 3, connection 4.
            Assert.Equal("host 0 connection 1 channel 2: 68-69\nhost 3 connection 4 channel 2: 68-69\n", output.ToString());
            // Connection 0 is below 1, so the transport reports error 2, which is logged once.
            Assert.Equal("2\n", errors.ToString());
        }
    }
}
