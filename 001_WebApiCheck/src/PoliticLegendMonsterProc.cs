// The legend monster's part of a battle: its gauge and level changes.

public class PoliticLegendMonsterProc
{
}
