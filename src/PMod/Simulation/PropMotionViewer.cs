using UnityEngine;

namespace PMod.Simulation {
    public class PropMotionViewer : SingletonMonoBehaviour<PropMotionViewer> {
        private GlobalWork gWork = GlobalWork.Instance;
        private bool drawPropPaths = false;
        private bool drawRoamMotion = false;

        public void ToggleDrawPropPaths() { drawPropPaths = !drawPropPaths; }

        public void ToggleDrawRoamMotion() { drawRoamMotion = !drawRoamMotion; }

        public void OnGUI() {
            if (Event.current.type != EventType.Repaint) return;
            foreach (Prop prop in gWork.state.props) {
                // A path of n points gives n-1 segments; fewer than two points draws nothing.
                for (int i = 1; drawPropPaths && i < prop.path.Count; ++i) {
                    GeometryViewer.DrawLine(prop.path[i - 1], prop.path[i]);
                }
                // Only roaming props have a roamState; it is drawn at the prop's position.
                if (drawRoamMotion && prop.roamState != null) {
                    GeometryViewer.DrawLabel(prop.position, prop.roamState);
                }
            }
        }
    }
}
