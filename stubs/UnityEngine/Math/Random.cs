// Stand-in for the Unity engine: Random, one shared seeded generator (xorshift128).
using System;

namespace UnityEngine
{
    public static class Random
    {
        private static uint seed_;
        private static uint s0_, s1_, s2_, s3_;

        static Random()
        {
            Seed = (uint)Environment.TickCount ^ (uint)DateTime.UtcNow.Ticks;
        }

        // Setting the seed restarts the sequence, so the same seed gives the same draws.
        public static uint Seed
        {
            get { return seed_; }
            set
            {
                seed_ = value;
                // Spread the seed over the four words of state (none may all be zero).
                uint x = value;
                s0_ = x = x * 1812433253u + 1u;
                s1_ = x = x * 1812433253u + 1u;
                s2_ = x = x * 1812433253u + 1u;
                s3_ = x * 1812433253u + 1u;
            }
        }

        private static uint NextUInt()
        {
            uint t = s0_ ^ (s0_ << 11);
            s0_ = s1_; s1_ = s2_; s2_ = s3_;
            s3_ = s3_ ^ (s3_ >> 19) ^ t ^ (t >> 8);
            return s3_;
        }

        // 0 to 1, both ends included.
        private static float NextFloat() { return NextUInt() / (float)uint.MaxValue; }

        // min to max, both ends included.
        public static float Range(float min, float max) { return min + (max - min) * NextFloat(); }

        // min included, max excluded; min itself when the range is empty.
        public static int Range(int min, int max)
        {
            if (min == max) return min;
            if (max > min) return (int)(min + (long)(NextUInt() % (ulong)((long)max - min)));
            return (int)(min - (long)(NextUInt() % (ulong)((long)min - max)));
        }
    }
}
