/*
 * Turns off this object's SphereCollider, if it has one, during Awake, before any Start runs.
 */
using UnityEngine;

namespace GeNa {

    public class DisableColliderOnAwake : MonoBehaviour {

        void Awake() {

            SphereCollider sphereCollider = GetComponent<SphereCollider>();
            if (sphereCollider != null) {

                sphereCollider.enabled = false;

            }

        }

    }

}
