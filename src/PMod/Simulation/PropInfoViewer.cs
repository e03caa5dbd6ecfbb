using System;
using UnityEngine;

namespace PMod.Simulation {
    public class PropInfoViewer : SingletonMonoBehaviour<PropInfoViewer> {
        private GlobalWork gWork = GlobalWork.Instance;
        private bool drawPropInfo = false;

        public void ToggleDrawPropInfo() { drawPropInfo = !drawPropInfo; }

        /// <summary>
        /// Each object's id, followed by its motion type when it moves.
        /// </summary>
        public void OnGUI() {
            if (!drawPropInfo || Event.current.type != EventType.Repaint) return;
            foreach (Prop prop in gWork.state.props) {
                // For example, prop 2 shows "2 path" and a still prop shows only its id.
                string info = prop.motionType == null ? prop.id.ToString() : String.Format("{0} {1}", prop.id, prop.motionType);
                // Drawn at the prop's own position.
                GeometryViewer.DrawLabel(prop.position, info);
            }
        }
    }
}
