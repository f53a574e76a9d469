// Stand-in for the Unity engine: particle systems and the legacy particle emitter (nothing is emitted).
using System;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        public void Play() { }
        public void Stop() { }
        public void Clear() { }
    }

    public class ParticleEmitter : Component
    {
        public void Emit() { }
    }
}
