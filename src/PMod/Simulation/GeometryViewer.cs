using UnityEngine;

namespace PMod.Simulation {
    public class GeometryViewer : SingletonMonoBehaviour<GeometryViewer> {
        private const string VAULT_POINT_MARK = "+";
        private const int LABEL_WIDTH = 200;
        private const int LABEL_HEIGHT = 30;
        private GlobalWork gWork = GlobalWork.Instance;
        private bool drawKatamariMesh = false;
        private bool drawUnattachedBbox = false;
        private bool drawPropVaultPoints = false;

        public void ToggleDrawKatamariMesh() { drawKatamariMesh = !drawKatamariMesh; }

        public void ToggleDrawUnattachedBbox() { drawUnattachedBbox = !drawUnattachedBbox; }

        public void ToggleDrawPropVaultPoints() { drawPropVaultPoints = !drawPropVaultPoints; }

        public void OnGUI() {
            // Draws only on repaint; key events pass through.
            if (Event.current.type != EventType.Repaint) return;
            Katamari katamari = gWork.state.katamari;
            if (drawKatamariMesh) {
                foreach (Vector3 ray in katamari.collisionRays) {
                    DrawLine(katamari.position, katamari.position + ray);
                }
            }
            foreach (Prop prop in gWork.state.props) {
                // Props with attached set are skipped.
                if (drawUnattachedBbox && !prop.attached) {
                    DrawBox(prop.position, prop.extents);
                }
                if (drawPropVaultPoints) {
                    // Vault points are world positions, not offsets from the prop.
                    prop.vaultPoints.ForEach(point => DrawLabel(point, VAULT_POINT_MARK));
                }
            }
        }

        public static void DrawLine(Vector3 from, Vector3 to) {
            GL.Begin(GL.LINES);
            GL.Vertex(Camera.main.WorldToScreenPoint(from));
            GL.Vertex(Camera.main.WorldToScreenPoint(to));
            GL.End();
        }

        /// <summary>
        /// The 12 edges of the box: each corner joins the corners that differ from it in one axis.
        /// </summary>
        public static void DrawBox(Vector3 center, Vector3 extents) {
            for (int corner = 0; corner < 8; ++corner) {
                // axis takes 1, 2 and 4, the x, y and z bits of the corner index.
                for (int axis = 1; axis < 8; axis <<= 1) {
                    // Each edge starts only from the corner with that bit clear, so it is drawn
                    // once: 8 corners times 3 axes, halved, gives 12.
                    if ((corner & axis) == 0) {
                        DrawLine(BoxCorner(center, extents, corner), BoxCorner(center, extents, corner | axis));
                    }
                }
            }
        }

        private static Vector3 BoxCorner(Vector3 center, Vector3 extents, int corner) {
            // A clear bit takes the minimum side; for example, corner 5 (binary 101) is +x, -y,
            // +z.
            return new Vector3((corner & 1) == 0 ? center.x - extents.x : center.x + extents.x,
                               (corner & 2) == 0 ? center.y - extents.y : center.y + extents.y,
                               (corner & 4) == 0 ? center.z - extents.z : center.z + extents.z);
        }

        public static void DrawLabel(Vector3 position, string text) {
            Vector3 screenPoint = Camera.main.WorldToScreenPoint(position);
            GUI.Label(new Rect(screenPoint.x, screenPoint.y, LABEL_WIDTH, LABEL_HEIGHT), text);
        }
    }
}
