/*
 * Pools inactive monster instances per monster id. Each id's prefab is loaded once through
 * SceneResources and kept for later instantiations. add creates one more instance, parks it out of
 * view and deactivated, and puts it in the id's list. alloc hands out the last pooled instance,
 * creating one first if the list is empty. clear destroys what is still pooled and forgets the
 * prefabs.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>ポリティクスシミュレータでPrefabのキャッシュを作る</summary>
public class PoliticMonsterPrefabCache {
    /// <summary>
    /// This is only the initial capacity of each list; add never checks it, so a list can grow past
    /// 16.
    /// </summary>
    private const   int                                 CACHE_COUNT     = 16;
    private         Dictionary<string,List<GameObject>> cache_          = new Dictionary<string, List<GameObject>>();    /// <summary>SceneResources用</summary>

    private         Dictionary<string, GameObject>   prefabCache_   = new Dictionary<string, GameObject>();

    public  GameObject add (string id) {
        if(string.IsNullOrEmpty(id)) {
            return null;
        }

        GameObject prefab;
        if(prefabCache_.TryGetValue(id,out prefab) == false) {
            MonsterTableAccessor    mta     = Singleton<MonsterTableAccessor>.Instance;
            prefab  = SceneResources.load<GameObject>(mta.getMapModel(id));

            prefabCache_.Add(id,prefab);
        }

        List<GameObject>    list    = null;
        if(cache_.TryGetValue(id,out list) == false) {
            list    = new List<GameObject>(CACHE_COUNT);
            cache_.Add(id,list);
        }

        Vector3     pos     = new Vector3(10000f,0f,0f);
        // The new instance is placed at x = 10000 and returned, and it also stays in the pool,
        // where alloc can hand it out.
        GameObject  retObj  = Object.Instantiate(prefab,pos,Quaternion.identity) as GameObject;
        if(null != retObj) {
            list.Add(retObj);
            retObj.SetActive(false);
        }
        return retObj;
    }

    public  void            clear ()  {
        foreach(KeyValuePair<string,List<GameObject>> p in cache_) {
            List<GameObject> aList      = p.Value;
            for(int i = 0; i < aList.Count; i++) {
                // Only instances still in the lists are destroyed; ones already taken by alloc are
                // no longer tracked here.
                Object.Destroy(aList[i]);
            }
        }
        cache_.Clear();
        prefabCache_.Clear();
    }

    public GameObject alloc(string id) {
        List<GameObject>    list    = null;
        if(cache_.TryGetValue(id,out list) == false) {
            add(id);
            if(cache_.TryGetValue(id,out list) == false) {
                // An empty id makes add return before a list is created, so this path returns
                // null.
                return null;
            }
        }

        if(list.Count == 0) {
            add(id);
        }

        if(list.Count == 0)       {
            return null;
        }

        // Taking from the end avoids shifting the list. The object comes back inactive, so the
        // caller has to activate it.
        GameObject  be  = list[list.Count -1];
        list.RemoveAt(list.Count - 1);
        return be;        
    }
}
