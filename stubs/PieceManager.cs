// Stand-in for the PieceManager library's MaterialReplacer (outside code, served by no registry):
// it swaps the shader of the registered objects' materials, and no more. Written from its callers.
using UnityEngine;

namespace PieceManager
{
    public static class MaterialReplacer
    {
        public enum ShaderType
        {
            /// <summary>The engine's own shader of the same name replaces the bundle's copy.</summary>
            UseUnityShader,
        }

        public static void RegisterGameObjectForShaderSwap(GameObject gameObject, ShaderType shaderType)
        {
            foreach (Renderer renderer in gameObject.GetComponentsInChildren<Renderer>(true))
            {
                foreach (Material material in renderer.sharedMaterials)
                    material.shader = Shader.Find(material.shader.name);
            }
        }
    }
}
