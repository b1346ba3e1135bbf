/*
 * A Unity component that holds an ID and a health, both set together by Init.
 */
using UnityEngine;

namespace Room.World_
{
    public class Character : MonoBehaviour
    {
        public int ID;
        public int Health;

        public void Init(int id, int health)
        {
            ID = id;
            Health = health;
        }
    }
}
