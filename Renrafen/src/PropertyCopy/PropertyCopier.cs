using System;
using System.Collections.Generic;
using System.Reflection;
using Renrafen.CommonUtil;
using StringResources;

namespace PropertyCopy {
	internal class PropertyCopier {
		protected Dictionary<string, PropertyInfo> GetPropertyMap(Type type) {
			Dictionary<string, PropertyInfo> map = new Dictionary<string, PropertyInfo>();
			if (type != null) {
				PropertyInfo[] properties = type.GetProperties();
				if (properties != null) {
					for (int i = 0; i < properties.Length; i++) {
						// Lower-cased keys make lookups ignore case; properties whose names differ
						// only by case share one key, and the last one is kept.
						map[properties[i].Name.ToLower()] = properties[i];
					}
				}
			}
			return map;
		}

		protected void CopyProperties(object source, PropertyInfo[] sourceProperties, object target, Dictionary<string, PropertyInfo> targetMap) {
			// Any null argument makes the copy do nothing.
			if (source == null || target == null || sourceProperties == null || targetMap == null) {
				return;
			}
			object value = null;
			object converted = null;
			string key = null;
			for (int i = 0; i < sourceProperties.Length; i++) {
				key = sourceProperties[i].Name.ToLower();
				if (targetMap.ContainsKey(key)) {
					value = sourceProperties[i].GetValue(source, null);
					try {
						converted = Convert.ChangeType(value, targetMap[key].PropertyType);
					} catch (Exception ex) {
						converted = null;
						Log.WriteLog(StringTable.Get(17980) + ex.Message);
					}
					targetMap[key].SetValue(target, converted, null);
				}
			}
		}
	}
}
