/*
 * Reads charge and buoyancy settings from arguments 0 to 4, then prints, for each later argument
 * read as a height, whether the charge fires and the resulting force.
 */
using System;
using UnityEngine;

namespace AutoDepthChargeSystem
{
    public class Program
    {
        public static void Main(string[] args)
        {
            BombSystem bomb = new BombSystem();
            Buoyancy buoyancy = new Buoyancy();
            // args[0] is the depth and args[1] the error range, so any missing or unparsable
            // argument throws before anything is printed.
            bomb.ChargeDataWrite(int.Parse(args[1]), float.Parse(args[0]));
            buoyancy.BuoyancyDataWrite(bool.Parse(args[2]), float.Parse(args[3]), float.Parse(args[4]));
            Console.WriteLine("error: " + bomb.ran());

            for (int i = 5; i < args.Length; i++)
            {
                float hight = float.Parse(args[i]);
                Vector3 force = buoyancy.Force(hight);
                Console.WriteLine("hight " + hight + ": bomb " + bomb.Bomb(hight) + ", force (" + force.x + ", " + force.y + ", " + force.z + ")");
            }
        }
    }
}
