using UnityEngine;
using UnityEngine.SocialPlatforms;

///
/// SNSサービスの実装クラス(iOS)
///
public class SocialServiceUtilityIOS : SocialServiceUtilityInterface
{
}
