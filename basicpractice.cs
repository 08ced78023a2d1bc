using System;
[Serializable()]
public class basicpractice : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }
    /// <summary>
    /// Runs every frame, so each of these values is printed again on every frame.
    /// </summary>
    public virtual void Update()
    {
        int a = 10;
        float b = 2.4444F;
        string h = "robin";
        bool i = true;
        float j = 33.333F;
        // a + b is numeric addition first (12.4444), and only then does + join
        // that number, the string, the bool and j as text.
        UnityEngine.MonoBehaviour.print((a + b) + h + i + j);
        UnityEngine.MonoBehaviour.print(b);
        UnityEngine.MonoBehaviour.print(h);
        UnityEngine.MonoBehaviour.print(i);
        UnityEngine.MonoBehaviour.print(j);
        System.Object k = "smallbox";
        UnityEngine.MonoBehaviour.print(k);
        int l = 10;
        UnityEngine.MonoBehaviour.print(l);
        bool m = true;
        UnityEngine.MonoBehaviour.print("Game Over--->" + m);
    }
    public virtual void Main()
    {
    }
}
