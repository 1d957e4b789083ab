using System;
using System.Collections.Generic;
using ProtoBuf;

namespace SerializableClass
{
	/// <summary>
	/// message mapping value interface
	/// </summary>
	/// <typeparam name="TKey">key</typeparam>
	/// <typeparam name="UValue">value</typeparam>
	[ProtoContract]
	public interface IMapVariable<TKey, UValue>
	{
		/// <summary>
		/// triggered when the value has changed
		/// </summary>
		event Action<TKey, UValue, UValue> OnValue;
	}

	/// <summary>
	/// message mapping key access action occurs when unregistered interface
	/// </summary>
	/// <typeparam name="TKey">key</typeparam>
	[ProtoContract]
	public interface IMapNotKeyHandle<TKey>
	{
		event Action<TKey> OnNotKey;
	}

	/// <summary>
	/// dictionary map(key : string) for message mapping class to reduce the size of saved data
	/// </summary>
	[ProtoContract]
    public class AttributeMapString : Dictionary<string, string>, IMapVariable<string, string>, IMapNotKeyHandle<string>
    {
        /// <summary>
        /// Events are marked NonSerialized, so a map loaded from a save starts with no OnValue or
        /// OnNotKey listeners. They must be attached again after every load.
        /// </summary>
        public AttributeMapString() : base() { }
        public AttributeMapString(IDictionary<string, string> dictionary) : base(dictionary) { }
        [field:NonSerialized]
        public event Action<string, string, string> OnValue;
        [field:NonSerialized]
        public event Action<string> OnNotKey;

        /// <summary>
        /// This indexer hides the Dictionary one rather than overriding it. Calls made through a
        /// Dictionary or IDictionary reference skip both events.
        /// </summary>
        new public string this[string key]
        {
            get
            {
                try
                {
                    // This read only checks that the key exists. A missing key either goes to
                    // OnNotKey or throws KeyNotFoundException when nobody listens.
                    _ = base[key];
                }
                catch(KeyNotFoundException e)
                {
                    if (OnNotKey != null)
                    {
                        OnNotKey(key);
                    }
                    else
                    {
                        throw e;
                    }
                }
                // After OnNotKey returns, the key is read again. The handler must add the key, or
                // this second read throws KeyNotFoundException anyway.
                return base[key];
            }
            set
            {
                // A key that is not yet present reaches the listener with the default as its old
                // value, and is then added.
                if (OnValue != null)
                {
                    base.TryGetValue(key, out var old);
                    OnValue(key, old, value);
                }
                // The listener sees old and new values before the store happens. If a handler
                // throws, the value stays unchanged.
                base[key] = value;
            }
        }

    }
	/// <summary>
	/// dictionary map(key : long) for message mapping class to reduce the size of saved data
	/// </summary>
	[ProtoContract]
    public class AttributeMapLong : Dictionary<string, long>, IMapVariable<string, long>, IMapNotKeyHandle<string>
    {
        public AttributeMapLong() : base() { }
        public AttributeMapLong(IDictionary<string, long> dictionary) : base(dictionary) { }
        [field: NonSerialized]
        public event Action<string, long, long> OnValue;
        [field: NonSerialized]
        public event Action<string> OnNotKey;
        /// <summary>
        /// Same rules as AttributeMapString: a missing key needs an OnNotKey handler that adds it,
        /// and setting a new key gives OnValue the default as its old value.
        /// </summary>
        new public long this[string key]
        {
            get
            {
                try
                {
                    _ = base[key];
                }
                catch (KeyNotFoundException e)
                {
                    if (OnNotKey != null)
                    {
                        OnNotKey(key);
                    }
                    else
                    {
                        throw e;
                    }
                }
                return base[key];
            }
            set
            {
                if (OnValue != null)
                {
                    base.TryGetValue(key, out var old);
                    OnValue(key, old, value);
                }
                base[key] = value;
            }
        }
    }

	/// <summary>
	/// dictionary map(key : int) for message mapping class to reduce the size of saved data
	/// </summary>
	[ProtoContract]
	public class AttributeMapInt : Dictionary<string, int>, IMapVariable<string, int>, IMapNotKeyHandle<string>
    {
        public AttributeMapInt() : base() { }
        public AttributeMapInt(IDictionary<string, int> dictionary) : base(dictionary) { }
        [field:NonSerialized]
        public event Action<string, int, int> OnValue;
        [field:NonSerialized]
        public event Action<string> OnNotKey;
        /// <summary>
        /// Same rules as AttributeMapString: a missing key needs an OnNotKey handler that adds it,
        /// and setting a new key gives OnValue the default as its old value.
        /// </summary>
        new public int this[string key]
        {
            get
            {
                try
                {
                    _ = base[key];
                }
                catch (KeyNotFoundException e)
                {
                    if (OnNotKey != null)
                    {
                        OnNotKey(key);
                    }
                    else
                    {
                        throw e;
                    }
                }
                return base[key];
            }
            set
            {
                if (OnValue != null)
                {
                    base.TryGetValue(key, out var old);
                    OnValue(key, old, value);
                }
                base[key] = value;
            }
        }
    }
	/// <summary>
	/// dictionary map(key : float) for message mapping class to reduce the size of saved data
	/// </summary>
	[ProtoContract]
	public class AttributeMapFloat : Dictionary<string, float>, IMapVariable<string, float>, IMapNotKeyHandle<string>
    {
        public AttributeMapFloat() : base() { }
        public AttributeMapFloat(IDictionary<string, float> dictionary) : base(dictionary) { }
        [field: NonSerialized]
        public event Action<string, float, float> OnValue;
        [field: NonSerialized]
        public event Action<string> OnNotKey;
        /// <summary>
        /// Same rules as AttributeMapString: a missing key needs an OnNotKey handler that adds it,
        /// and setting a new key gives OnValue the default as its old value.
        /// </summary>
        new public float this[string key]
        {
            get
            {
                try
                {
                    _ = base[key];
                }
                catch (KeyNotFoundException e)
                {
                    if (OnNotKey != null)
                    {
                        OnNotKey(key);
                    }
                    else
                    {
                        throw e;
                    }
                }
                return base[key];
            }
            set
            {
                if (OnValue != null)
                {
                    base.TryGetValue(key, out var old);
                    OnValue(key, old, value);
                }
                base[key] = value;
            }
        }
    }
	/// <summary>
	/// dictionary map(key : bool) for message mapping class to reduce the size of saved data
	/// </summary>
	[ProtoContract]
	public class AttributeMapBool : Dictionary<string, bool>, IMapVariable<string, bool>, IMapNotKeyHandle<string>
    {
        public AttributeMapBool() : base() { }
        public AttributeMapBool(IDictionary<string, bool> dictionary) : base(dictionary) { }
        [field: NonSerialized]
        public event Action<string, bool, bool> OnValue;
        [field: NonSerialized]
        public event Action<string> OnNotKey;
        /// <summary>
        /// Same rules as AttributeMapString: a missing key needs an OnNotKey handler that adds it,
        /// and setting a new key gives OnValue the default as its old value.
        /// </summary>
        new public bool this[string key]
        {
            get
            {
                try
                {
                    _ = base[key];
                }
                catch (KeyNotFoundException e)
                {
                    if (OnNotKey != null)
                    {
                        OnNotKey(key);
                    }
                    else
                    {
                        throw e;
                    }
                }
                return base[key];
            }
            set
            {
                if (OnValue != null)
                {
                    base.TryGetValue(key, out var old);
                    OnValue(key, old, value);
                }
                base[key] = value;
            }
        }
    }
	/// <summary>
	/// dictionary map(key : PlayerParameterType) for message mapping class to reduce the size of saved data
	/// </summary>
	[ProtoContract]
	public class PlayerParameterTypeMapIntArr : Dictionary<string, int[]>, IMapVariable<string, int[]>, IMapNotKeyHandle<string>
    {
        public PlayerParameterTypeMapIntArr() : base() { }
        public PlayerParameterTypeMapIntArr(IDictionary<string, int[]> dictionary) : base(dictionary) { }
        [field: NonSerialized]
        public event Action<string, int[], int[]> OnValue;
        [field: NonSerialized]
        public event Action<string> OnNotKey;
        /// <summary>
        /// Arrays are reference types. Changing an element of the returned array changes the stored
        /// entry without raising OnValue.
        /// </summary>
        new public int[] this[string key]
        {
            get
            {
                try
                {
                    _ = base[key];
                }
                catch (KeyNotFoundException e)
                {
                    if (OnNotKey != null)
                    {
                        OnNotKey(key);
                    }
                    else
                    {
                        throw e;
                    }
                }
                return base[key];
            }
            set
            {
                if (OnValue != null)
                {
                    base.TryGetValue(key, out var old);
                    OnValue(key, old, value);
                }
                base[key] = value;
            }
        }
    }
    
	/// <summary>
	/// dictionary map(key : StartItemType) for message mapping class to reduce the size of saved data
	/// </summary>
	[ProtoContract]
	public class StoredStartItemTypeMapBool : Dictionary<int, bool[]>, IMapVariable<int, bool[]>, IMapNotKeyHandle<int>
    {
        public StoredStartItemTypeMapBool() : base() { }
        public StoredStartItemTypeMapBool(IDictionary<int, bool[]> dictionary) : base(dictionary) { }
        [field: NonSerialized]
        public event Action<int, bool[], bool[]> OnValue;
        [field: NonSerialized]
        public event Action<int> OnNotKey;
        /// <summary>
        /// Arrays are reference types. Changing an element of the returned array changes the stored
        /// entry without raising OnValue.
        /// </summary>
        new public bool[] this[int key]
        {
            get
            {
                try
                {
                    _ = base[key];
                }
                catch (KeyNotFoundException e)
                {
                    if (OnNotKey != null)
                    {
                        OnNotKey(key);
                    }
                    else
                    {
                        throw e;
                    }
                }
                return base[key];
            }
            set
            {
                if (OnValue != null)
                {
                    base.TryGetValue(key, out var old);
                    OnValue(key, old, value);
                }
                base[key] = value;
            }
        }
    }
    /// <summary>
	/// dictionary map(key : CurrencyType) for message mapping class to reduce the size of saved data
	/// </summary>
	[ProtoContract]
	public class CurrencyTypeMapInt : Dictionary<CurrencyType, int>, IMapVariable<CurrencyType, int>, IMapNotKeyHandle<CurrencyType>
    {
        public CurrencyTypeMapInt() : base() { }
        public CurrencyTypeMapInt(IDictionary<CurrencyType, int> dictionary) : base(dictionary) { }
        [field: NonSerialized]
        public event Action<CurrencyType, int, int> OnValue;
        [field: NonSerialized]
        public event Action<CurrencyType> OnNotKey;
        /// <summary>
        /// Values are stored XORed with EncryptoINT.Key and decoded on every read. Raw base access
        /// and the serialized data hold the scrambled form. For example, 0 is stored as 1014888381,
        /// and XORing again gives back 0.
        /// </summary>
        new public int this[CurrencyType key]
        {
            get
            {
                int retVal = 0;
                try
                {
                    // XOR is its own inverse, so decoding uses the same key as encoding.
                    retVal = base[key]^(int)EncryptoINT.Key;
                }
                catch (KeyNotFoundException e)
                {
                    // A missing currency is first stored as an encoded 0. This stays in place even
                    // when the exception is rethrown below, so a later read returns 0.
                    base[key] = (int)EncryptoINT.Key;
                    if (OnNotKey != null)
                    {
                        OnNotKey(key);
                    }
                    else
                    {
                        throw e;
                    }
                }
                // On a missing key with a listener, this is still 0, the decoded default.
                return retVal;
            }
            set
            {
                if (OnValue != null)
                {
                    // The listener receives the decoded old value (0 for a new currency), so
                    // handlers never see the scrambled form.
                    OnValue(key, base.TryGetValue(key, out var old) ? old ^ (int)EncryptoINT.Key : 0, value);
                }
                base[key] = value ^ (int)EncryptoINT.Key;
            }
        }
    }
}
