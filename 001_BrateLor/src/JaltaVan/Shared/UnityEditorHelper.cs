/*
 * Implements IUnityEditorHelper with a listener delegate that starts as an empty delegate, so
 * invoking it never meets null; IsPrefab answers false for every object.
 */
using System;
using UnityEngine;

namespace JaltaVan.Shared {
	public class UnityEditorHelper : IUnityEditorHelper {
		
		static Action lm;
		Action listeners = delegate(){};
		
		public UnityEditorHelper ()
		{
		}
		
		public void AddUpdateListener(Action listener) {
		}
		
		public void RemoveUpdateListener(Action listener) {
		}
		
		void Update() {
			listeners();
		}
		
		public bool IsPrefab(GameObject testObject)
		{
			return false;
		}
	}
}
