using UnityEngine;
using System.Collections;

/// <summary>
/// Скрипт анимации облаков. Двигает облака по их меши.
/// </summary>
public class CloudsAnim: MonoBehaviour
{
    /// <summary>
    /// Функция инициализации.
    /// </summary>
    void Start()
    {
        StartCoroutine(Anim());
    }

    /// <summary>
    /// Seconds per pass; each pass shifts the UVs from zero up to one.
    /// </summary>
    public float animationTime = 60.0f;
    private Mesh mesh;

    #region Прямые Методы

    /// <summary>
    /// Начинает анимацию.
    /// </summary>
    /// <returns>The animation.</returns>
    IEnumerator Anim()
    {
        float timeElapsed = 0.0f;

        // Reading .mesh gives this renderer its own mesh instance.
        mesh = GetComponent<MeshFilter>().mesh;
        // The pass shifts from the UVs it starts with.
        Vector2[] startUV = mesh.uv;
        Debug.Log("CloudsAnim: " + name + " starts a pass of " + animationTime + " s");

        while(timeElapsed < animationTime)
        {
            // Runs from 0 toward 1 across the pass. For example, at 30 of 60 seconds the value is
            // 0.5.
            float ufactor = timeElapsed / animationTime;
            // mesh.uv returns a copy of the array, so the shifted UVs are written back whole.
            Vector2[] uv = mesh.uv;
            // Touches the first eight UVs, so the mesh needs at least eight vertices.
            for(int i=0; i<4; i++)
            {
                int j = i + 4;
                uv[i] = Vector2.Scale(startUV[i], new Vector2(1,1)) + new Vector2(ufactor, -ufactor);
                uv[j] = Vector2.Scale(startUV[j], new Vector2(1,1)) + new Vector2(ufactor, -ufactor);
            }
            mesh.uv = uv;

            timeElapsed += Time.deltaTime;

            // Waits one frame.
            yield return 0;
        }

        // Restarts the pass, so the loop repeats forever.
        StartCoroutine(Anim());
        yield break;
    }    
    #endregion
}
