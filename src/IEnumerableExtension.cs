using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;

	/// <summary>  
    /// List<>的扩展  
    /// </summary>  
	public static class IEnumerableExtension
	{
	  /// <summary>  
        /// 自定义一个方法实现集合的链接  
        /// </summary>  
        /// <typeparam name="T">类型</typeparam>  
        /// <param name="list">集合</param>  
        /// <param name="listSeparator">分隔符（默认为,）</param>  
        /// <returns></returns>  
        public static string PackList<T>(this List<T> list, char listSeparator = ',')
        {
        	// An empty list gives an empty string; a null list throws.
        	if (list.Count != 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (var v in list)
                {
                    sb.AppendFormat("{0}{1}", v, listSeparator);
                }
                
                // Drops the trailing separator, e.g. [1,2] gives "1,2," then "1,2".
                return sb.ToString().Remove(sb.Length-1, 1);
            }
            return string.Empty;
        }
	  /// <summary>  
        /// 自定义一个方法实现集合的链接  
        /// </summary>  
        /// <typeparam name="T">键类型</typeparam>  
        /// <typeparam name="U">值类型</typeparam>  
        /// <param name="map">集合</param>  
        /// <param name="keyValueSeparator">键值分隔符（默认为,）</param>  
        /// <param name="mapSeparator">分隔符（默认为|）</param>  
        /// <returns></returns>  
        public static string PackMap<T, U>(this IEnumerable<KeyValuePair<T, U>> map, char keyValueSeparator = ',', char mapSeparator = '|')
        {
        	// Uses the Count extension below; a non-collection sequence is walked once here and
        	// again in the foreach.
        	if (map.Count() != 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (var v in map)
                {
                    // Pairs are joined as key, separator, value, e.g. {a:1,b:2} gives "a,1|b,2"
                    // after the final trim.
                    sb.AppendFormat("{0}{1}{2}{3}", v.Key, keyValueSeparator, v.Value, mapSeparator);
                }
                return sb.ToString().Remove(sb.Length-1, 1);
            }
            return string.Empty;
        }
		/// <summary>
		/// Collections report Count directly; other sequences are enumerated fully, and null
		/// throws.
		/// </summary>
		public static int Count<TSource>(this IEnumerable<TSource> source)
		{
			if (source == null)
			{
				throw new Exception("source");
			}
			ICollection<TSource> collection = source as ICollection<TSource>;
			if (collection != null)
			{
				return collection.Count;
			}
			int result = 0;
			using (IEnumerator<TSource> enumerator = source.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					result++;
				}
			}
			return result;
		}
  }
