using System;
using Room;
using Room.Server;
using Room.World_;

// The host's part, as a Unity scene would do it: the prefab and the skins' healths.
NetworkResources.Character = new Character();
NetworkResources.SkinHealths = new[] {100, 150};

var ann = new Player(1, 0, 10, "Ann", 0);
var bob = new Player(2, 0, 11, "Bob", 1);
ann.AllPing = 240;
ann.MovesCount = 3;
var message = new byte[] {0x68, 0x69};
foreach (var player in new[] {ann, bob})
{
    Console.WriteLine(player.Nickname + ": ID " + player.ID + ", health " + player.Character.Health + ", ping " + player.Ping);
    player.Send(0, message, message.Length);
}
bob.disconnected = true;
Console.WriteLine("Bob disconnected");
bob.Send(0, message, message.Length);
bob.ChangeConnection(1, 3);
Console.WriteLine("Bob reconnected");
bob.Send(0, message, message.Length);
