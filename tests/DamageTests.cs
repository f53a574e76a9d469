using Xunit;

// Battle damage: one hit as units, buildings and bosses work it out (DamageParameter.calcHitParameter), the
// attacker's and target's values and the element matrix read from the table bundle the boot downloads.
[Collection("engine")]
public class DamageTests
{
    static readonly string[] tables_g =
    {
        "element_damage_matrix", "{\"element_damage_matrix\":{\"fire\":{\"none\":1.0,\"fire\":1.0,\"water\":0.5,\"wind\":1.5,\"dark\":1.0,\"light\":1.0}}}",
        "effect", "{\"effect\":{\"eff_fire\":{\"attack\":100,\"elemId1\":1},\"eff_crit\":{\"attack\":100,\"critical_ratio\":100}}}",
        "monster", "{\"monster\":{\"chr_wind\":{\"defense\":20,\"elemId1\":3},\"chr_water\":{\"defense\":20,\"elemId1\":2}," +
            "\"chr_plain\":{\"defense\":20},\"chr_guard\":{\"defense\":20,\"is_invalid_critical\":true},\"chr_wall\":{\"defense\":500}}}",
    };

    static void forgetTables()
    {
        Singleton<TableAccessor>.clear(); Singleton<Element_damage_matrixTableAccessor>.clear();
        Singleton<EffectTableAccessor>.clear(); Singleton<MonsterTableAccessor>.clear();
    }

    static DamageParameter.HitParameter hit(string attackEffect, string targetUnit)
    {
        return DamageParameter.calcHitParameter(DamageParameter.createFromEffect(attackEffect), DamageParameter.createFromMonster(targetUnit));
    }

    [Fact]
    public void HitIsAttackLessDefenceTimesTheElementRateOfTheMatrix()
    {
        using (new Device())
        {
            try
            {
                Device.LoadHostList();
                Device.LoadTables(tables_g);
                forgetTables();

                // Fire on wind is 1.5 in the matrix (a weak element), fire on water 0.5, fire on none 1.0.
                DamageParameter.HitParameter weak = hit("eff_fire", "chr_wind");
                Assert.Equal(120, weak.damage_);
                Assert.True(weak.isWeakElement_);
                Assert.Equal(40, hit("eff_fire", "chr_water").damage_);
                Assert.Equal(80, hit("eff_fire", "chr_plain").damage_);
                // An attack below the defence still does 1; a sure critical doubles, unless the target blocks criticals.
                Assert.Equal(1, hit("eff_fire", "chr_wall").damage_);
                DamageParameter.HitParameter critical = hit("eff_crit", "chr_plain");
                Assert.True(critical.isCritical_);
                Assert.Equal(160, critical.damage_);
                Assert.Equal(80, hit("eff_crit", "chr_guard").damage_);
            }
            finally
            {
                forgetTables();
            }
        }
    }
}
