using UnityEngine;

namespace PMod.Simulation {
    public class PropZoneViewer : SingletonMonoBehaviour<PropZoneViewer> {
        private GlobalWork gWork = GlobalWork.Instance;
        private bool drawZones = false;

        public void ToggleDrawZones() { drawZones = !drawZones; }

        /// <summary>
        /// The box that confines each roaming object.
        /// </summary>
        public void OnGUI() {
            if (!drawZones || Event.current.type != EventType.Repaint) return;
            foreach (Prop prop in gWork.state.props) {
                // A non-null roamState marks a roaming prop; other props have no zone drawn.
                if (prop.roamState != null) {
                    // The zone spans center ± extents on each axis, e.g. x from -8 to -2 for
                    // center -5 and extent 3.
                    GeometryViewer.DrawBox(prop.zoneCenter, prop.zoneExtents);
                }
            }
        }
    }
}
