/*
 * Holds depth-charge and buoyancy settings behind validating properties; BombSystem and Buoyancy
 * each own a private copy, fill it through their write methods and answer per-height queries. Both
 * treat only negative heights as submerged. Call ran before Bomb so the random offset is set;
 * until then it is zero.
 */
using System;
using UnityEngine;

namespace AutoDepthChargeSystem
{
    public class DepthChargeDataSystem
    {

        private float AutoDestroyDepth;
        private int ErrorRange;

        private bool Volumebuoyancy;
        private float Volume;
        private float BuoyancyForce;

        public float autoDestroyDepth
        {
            get { return this.AutoDestroyDepth; }
            // Negative depths are ignored and the previous value stays; the default zero makes
            // Bomb never trigger.
            set { if (value >= 0) this.AutoDestroyDepth = value; }
        }
        public int errorRange
        {
            get { return this.ErrorRange; }
            // Unlike the depth, a negative range is not ignored but resets to 5.
            set { if (value >= 0) this.ErrorRange = value; else this.ErrorRange = 5; }
        }
        public bool volumebuoyancy
        {
            get { return this.Volumebuoyancy; }
            set { this.Volumebuoyancy = value; }
        }
        public float volume
        {
            get { return this.Volume; }
            // Accepts zero, positive values or exactly -1; other negatives keep the previous
            // value.
            set { if (!(value < 0 && value != -1)) this.Volume = value; }
        }
        public float buoyancyForce
        {
            get { return this.BuoyancyForce; }
            set { if (!(value < 0 && value != -1)) this.BuoyancyForce = value; }
        }


    }


    public class BombSystem
    {
        private DepthChargeDataSystem Data = new DepthChargeDataSystem();

        public void ChargeDataWrite(int errorRange, float autoDestroyDepth)
        {
            this.Data.errorRange = errorRange;
            this.Data.autoDestroyDepth = autoDestroyDepth;
        }
        public void ChargeDataWrite(float autoDestroyDepth)
        {
            this.Data.autoDestroyDepth = autoDestroyDepth;
        }

        private int randomError;

        public int ran()
        {
            System.Random random = new System.Random();
            // Next's upper bound is exclusive, so with range 5 the offset is 0 to 4; a range of
            // zero yields 0.
            randomError = random.Next(0, this.Data.errorRange);
            return randomError;
        }

        public bool Bomb(float hight)
        {
            if (hight < 0)
            {
                if (this.Data.autoDestroyDepth != 0)
                {
                    // Depth 50 with offset 3 triggers once the absolute height exceeds 47; the
                    // sign of the stored depth is ignored.
                    if (Math.Abs(hight) > Math.Abs(this.Data.autoDestroyDepth) - randomError || Math.Abs(hight) > Math.Abs(this.Data.autoDestroyDepth) + this.Data.errorRange)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }


    }
    public class Buoyancy
    {
        private DepthChargeDataSystem Data = new DepthChargeDataSystem();

        public void BuoyancyDataWrite(bool volumebuoyancy, float volume, float buoyancyForce)
        {
            this.Data.volumebuoyancy = volumebuoyancy;
            this.Data.volume = volume;
            this.Data.buoyancyForce = buoyancyForce;
        }


        public Vector3 Force(float hight)
        {
            if (hight < 0)
            {
                // Volume mode ignores buoyancyForce; volume 2 gives an upward force of 20.
                if (this.Data.volumebuoyancy == true)
                    return new Vector3(0, this.Data.volume * 10, 0);
                else
                {
                    // -1 marks no fixed force, so the result is zero rather than a downward push.
                    if (this.Data.buoyancyForce == -1)
                        return new Vector3(0, 0, 0);
                    else
                        return new Vector3(0, this.Data.buoyancyForce, 0);
                }

            }
            else
                return new Vector3(0, 0, 0);
        }


    }
}
