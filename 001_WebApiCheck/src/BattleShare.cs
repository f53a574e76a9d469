/*
 * Exposes the shared PoliticMap instance from the service locator.
 */
using UnityEngine;

public class BattleShare {

	public static PoliticMap Map {
		get {
			PoliticMap map = ServiceLocator<PoliticMap>.Instance;
			return map;
		}
	}
}
