using UnityEngine;
using UnityEngine.UI;

/*
   Местоположение: уже противный чёрный осколок коллайдер
   Назначение: замораживать все в нем находящиеся
*/

public class freeze : MonoBehaviour {

    public AudioClip stop;

    public Text Text1;
    public Text Text2;

    void Start () {

	}
	

	void Update () {
		
	}





    void OnTriggerEnter(Collider m)
    {
        string name1 = m.gameObject.name; //Присоединение имени объекта к name1 ( чтобы не применить к "платформе")
        string substring = "ball"; //имя объекта, который ищем
        // IndexOf is case-sensitive and matches "ball" anywhere in the name, so "ball_3" or
        // "myball" both count.
        int test = name1.IndexOf(substring);// сравнение
        if (test != -1)//если нашли1
        {
            // The AudioSource is only used when sound is on, so entering balls need one only in
            // that case.
            AudioSource audio = m.GetComponent<AudioSource>(); // Для доступа к компоненту "звук" объекта, который попал в коллайдер

            //Если включен звук - останавливается шар , прозвучит стоп топ
            if (load.setsound == 1)
            {
                audio.Stop();
                audio.PlayOneShot(stop);
            }

       
            Rigidbody rb = m.gameObject.GetComponent<Rigidbody>(); // Для доступа к компоненту Rigidbody - объекта, который находится в воронке
            // Округление координат
            float valuex = m.gameObject.GetComponent<Transform>().position.x;
            float valuez = m.gameObject.GetComponent<Transform>().position.z;


            // Example: a ball at (2.6, 1.1, -0.4) is placed at (3, 0.73, 0), so balls line up on a
            // whole-unit grid at a fixed height.
            m.transform.position = new Vector3(Mathf.Round(valuex), 0.73f, Mathf.Round(valuez)); //Округленное вставляется обратно в позицию

            // Ограничения движения объекта - везде
            rb.constraints = RigidbodyConstraints.FreezePositionX;
            rb.constraints |= RigidbodyConstraints.FreezePositionY;
            rb.constraints |= RigidbodyConstraints.FreezePositionZ;

            // Velocity is cleared before isKinematic is set so the ball comes to rest at the
            // snapped position.
            rb.velocity = Vector3.zero; // Сброс скорости до нулевой, так как скорость может девствовать
            rb.isKinematic = true; // Включение гипнотического эффекта то есть остановка объектов , находящихся в нём

            // This object also needs its own Rigidbody, which is stopped the same way.
            GetComponent<Rigidbody>().velocity = Vector3.zero; // Сброс скорости до нуля
            GetComponent<Rigidbody>().isKinematic = true; //  // применение гипнотического эффекта
        }

    }
}
