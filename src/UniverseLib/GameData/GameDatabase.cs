/*
 * Builds an id-to-entry lookup from a serialized data list and fills it lazily the first time any
 * accessor runs. Each public read checks the inited flag and calls InitDatabase first.
 * InitDatabase clears the dictionary and re-adds every non-null row, so entries added through
 * AddData before that first read are discarded.
 */
using System.Collections.Generic;
using System.Linq;
using SF;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Undying.GameData
{
    public abstract class GameDatabase<T> :ScriptableObject where T : IGameData
    {
        public int Count
        {
            get
            {
                if (!inited)
                {
                    InitDatabase();
                }
                return dataDic.Count;
            }
        }

        [SerializeField] private SDataList rawDatas;
        protected Dictionary<string, T> dataDic = new Dictionary<string, T>();

        private bool inited = false;

        public void InitDatabase()
        {
            // The flag is set before the rows are read, so a load that throws is not retried by
            // later calls.
            inited = true;
            if (dataDic == null)
            {
                dataDic = new Dictionary<string, T>();
            }
            dataDic.Clear();
            for (var i = 0; i < rawDatas.Count; i++)
            {
                var row = rawDatas.Get<T>(i);
                if (row != null)
                {
                    AddData(row);
                }
            }
        }

        public void AddData(T data)
        {
            // Indexer assignment replaces an existing entry with the same id instead of throwing,
            // so a later row with a repeated id wins.
            dataDic[data.GetId()] = data;
        }

        public T GetData(string id)
        {
            // Unlike the other accessors, an empty dictionary also triggers a reload, so an empty
            // list is re-read on every lookup.
            if (!inited || dataDic.Count == 0)
            {
                InitDatabase();
            }

            if (dataDic.TryGetValue(id,out T data))
            {
                return data;
            }

            Debug.LogWarning($"无法找到Id为 {id} 的数据");
            return null;
        }

        public bool TryGetData(string id, out T item)
        {
            if (!inited)
            {
                InitDatabase();
            }
            if (dataDic.TryGetValue(id, out item))
            {
                return true;
            }

            return false;
        }

        public T[] GetAllData()
        {
            if (!inited)
            {
                InitDatabase();
            }
            return dataDic.Values.ToArray();
        }

        public bool CheckContainData(string id)
        {
            if (!inited)
            {
                InitDatabase();
            }
            return dataDic.ContainsKey(id);
        }
    }
}
