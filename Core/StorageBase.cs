using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

namespace Core
{
	/// <summary>
	/// Summary description for StorageBase.
	/// </summary>
	public class StorageBase
	{
		/// <summary>
		/// Keyed store of IStorageItem objects, using item.Key as the key. Every public access is
		/// serialized by a Mutex.
		/// </summary>
		protected Hashtable		_hashID2Object = new Hashtable();
        /// <summary>
        /// A Mutex is owned by a thread. UnLock must run on the thread that called Lock, and the
        /// same thread may lock again, which Modify relies on.
        /// </summary>
        private Mutex _mutex = new Mutex();

		/// <summary>
		/// Overrides must keep Lock and UnLock paired, because every finally block calls UnLock.
		/// </summary>
		protected virtual void Lock()
		{
            _mutex.WaitOne();
		}

		protected virtual void UnLock()
		{
            _mutex.ReleaseMutex();
		}

		/// <summary>
		/// 功能：将已经存在的Key-Object；删除对应的Key值。
		/// </summary>
		/// <param name="key">要删除的Key</param>
		public void Remove(object key)
		{
		    try
			{
				Lock();

                // Removing a key that is not present does nothing.
                if (_hashID2Object.ContainsKey(key))
                {
                    _hashID2Object.Remove(key);
                }
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				UnLock();
			}
		}

		/// <summary>
		/// 功能：将对象添加到，管理中去。
		/// </summary>
		/// <param name="item">要添加的对象变量</param>
		public virtual void Add(IStorageItem item)
		{
			if(item == null)
			{
				throw new Exception(String.Format("添加对象时出错，参数obj为空！"));
			}

			try
			{
				Lock();
				// Hashtable.Add throws on a duplicate or null key. The exception leaves only after
				// the finally block has unlocked.
				_hashID2Object.Add(item.Key, item);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				UnLock();
			}
		}

		/// <summary>
		/// 功能：当明确了修改的对象为Item后调用；通知修改对象。
		/// </summary>
		/// <param name="item">要明确的item项。</param>
		public virtual void Modify(IStorageItem item)
		{
			if(item == null)
			{
				throw new Exception(String.Format("修改对象时出错，参数item为空！"));
			}

			try
			{
				Lock();
                // Find runs while this thread already holds the mutex. Because the Mutex is
                // reentrant, this does not deadlock. The stored object is updated through SetValue
                // rather than replaced by item.
                this.Find(item.Key).SetValue(item);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				UnLock();
			}
		}

		/// <summary>
		/// 功能：判断管理器中是否存在指定key对应的项。
		/// </summary>
        /// <returns>存在时返回true。</returns>
		public bool Contains(object key)
		{
			bool hasFind = false;

			try
			{
				Lock();
                hasFind = _hashID2Object.ContainsKey(key);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				UnLock();
			}
			return hasFind;
		}

        /// <summary>
		/// 功能：查找管理器，指定key对应的IStorageItem项对象，返回给调用的变量。
		/// </summary>
        /// <returns>返回指定key对应的对象。</returns>
        public IStorageItem Find(object key)
        {
            // An absent key throws instead of returning null.
            if (!_hashID2Object.ContainsKey(key))
            {
                throw new Exception(String.Format("不存在ID为{0}的项", key));
            }

            IStorageItem item = null;

            try
            {
                Lock();
                // "as" yields null if the stored value is not an IStorageItem.
                item = _hashID2Object[key] as IStorageItem;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                UnLock();
            }
            return item;
        }

		/// <summary>
		/// hash表中ID与Object的集合
		/// </summary>
		public System.Collections.ICollection Values
		{
			get
			{
                System.Collections.ICollection itemCollection = null;
				try
				{
					Lock();

					// Returns a snapshot array. Later Add or Remove calls do not change it, but it
					// holds the same item objects.
					IStorageItem[] collection = new IStorageItem[_hashID2Object.Values.Count]; 
					_hashID2Object.Values.CopyTo(collection, 0);
                    itemCollection = collection;
				}
				catch(Exception e)
				{
					throw e;
				}
				finally
				{
					UnLock();
				}
				return itemCollection;
			}
		}

		public StorageBase()
		{
		}

	}
}
