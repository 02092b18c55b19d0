/*
 * What the shared code needs from the editor: a per-update callback list and a prefab test.
 * UnityEditorHelper is the implementation.
 */
using System;
using UnityEngine;

namespace JaltaVan.Shared {
	public interface IUnityEditorHelper {
		
		void AddUpdateListener(Action listener);
		
		void RemoveUpdateListener(Action listener);
		
		bool IsPrefab(GameObject testObject);
	}
}
