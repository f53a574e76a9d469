// Registers the town map's particle aliases in a particle player.

public static class PoliticParticleRegister
{
}
