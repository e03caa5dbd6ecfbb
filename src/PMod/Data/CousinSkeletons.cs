using System;
using System.Linq;
using UnityEngine;

namespace PMod.Data {
    public static class CousinSkeletons {
        public static void LogCousinSmrBones() {
            foreach (GameObject cousin in GlobalWork.Instance.cousins) {
                Debug.Log(String.Format("{0}:", cousin.name));
                // Covers renderers on any descendant, logging one line per renderer with its bones
                // in order.
                foreach (SkinnedMeshRenderer smr in cousin.GetComponentsInChildren<SkinnedMeshRenderer>()) {
                    string bones = String.Join(", ", smr.bones.Select(b => b.name));
                    Debug.Log(String.Format("  {0}: {1}", smr.gameObject.name, bones));
                }
            }
        }
    }
}
