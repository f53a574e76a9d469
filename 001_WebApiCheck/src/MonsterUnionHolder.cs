/// <summary>
/// ユニオンをホールドするためだけのクラス。
/// PoliticMonsterUnionBaseをそのまま持つとstructがクローンされてしまう。
/// 参照で持つようにするためにクラスでwrapする
/// </summary>
public class MonsterUnionHolder
{
        public MonsterUnion union;
}
