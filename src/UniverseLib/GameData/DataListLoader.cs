/*
 * Synchronously loads an SDataList asset by address through the shared asset manager.
 */
using SF;
using UnityEngine;

namespace Undying.GameData
{
    public static class DataListLoader
    {
        public static SDataList DataListLoad(string dataListAddress)
        {
            SDataList datalist = null;
            // Outside play mode no load is attempted and null is returned.
            if (Application.isPlaying)
            {
                datalist = PureSingleton<SAssetsManager>.Instance.LoadAsset<SDataList>(dataListAddress).WaitForCompletion();
            }
            return datalist;
        }
    }
}
