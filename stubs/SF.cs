// Small working replacement for the SF framework: singleton, asset loading, data list.
using System.Collections.Generic;
using UnityEngine;

namespace SF
{
    public static class PureSingleton<T> where T : new()
    {
        public static readonly T Instance = new T();
    }

    public class SAssetsManager
    {
        public Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public AssetHandle<T> LoadAsset<T>(string address) where T : Object
        {
            assets.TryGetValue(address, out var asset);
            return new AssetHandle<T> { Result = asset as T };
        }
    }

    public struct AssetHandle<T>
    {
        public T Result;

        public T WaitForCompletion()
        {
            return Result;
        }
    }

    public class SDataList : ScriptableObject
    {
        public List<Object> rows = new List<Object>();

        public int Count
        {
            get
            {
                return rows.Count;
            }
        }

        public T Get<T>(int index) where T : class
        {
            return rows[index] as T;
        }
    }
}
