using UnityEngine;
using UnityEngine.UI;

/*
   Местоположение: Выстрел
   Назначение: удаление только синих шаров
*/


public class Yellow_Zone_trigger : MonoBehaviour // Для луча и отдельно для "трубы"
{

    public AudioClip deletey;// переменная для звука 


    public AudioClip coin_voronka;// переменная для звука , с которым будет монетка появляется
    public GameObject coin; // монетка, которая будет появляться , когда убиваешь синий шарик



 


    void OnTriggerEnter(Collider m)
    {
        // Only objects tagged "yellow" are handled; anything else passes through the trigger
        // untouched.
        if (m.gameObject.tag == "yellow")
        {

           
            GetComponentInChildren<ParticleSystem>().Play(); // Проигрывает эффект "искры" при стрельбе - выстрел



            // The position is read before Destroy so the coin can appear where the ball was,
            // snapped to whole units on x and z.
            float valuex = Mathf.Round(m.gameObject.GetComponent<Transform>().position.x); // координата х объекта (шара) в котором луч попал
            float valuez = Mathf.Round(m.gameObject.GetComponent<Transform>().position.z);// координата z объекта (шара) в котором луч попал


            Destroy(m.gameObject); // Уничтожение объекта (шара) в котором луч попал

            AudioSource audio = GetComponent<AudioSource>(); // Для доступа к компоненту "звук" 


            //  Удаление
            //  Если в настройках включен звук
            if (load.setsound == 1)
            {
                audio.PlayOneShot(deletey);// Проигрывание звука при уничтожении синего шарика
                // PlayOneShot does not cut off the previous clip, so both sounds overlap on the
                // same AudioSource.
                audio.PlayOneShot(coin_voronka);// Проигрывание звука , при появлении монетки
            }


            //Вывод на екран очков
            load.allballcount = load.allballcount - 0.5;
       

            // Each yellow hit adds 100 points and removes half a unit from the remaining-ball
            // count.
            load.score = load.score + 100;



            //Монетка на позиции уничтоженного объекта появляется
            GameObject coin1 = Instantiate(coin, new Vector3(valuex, 2f, valuez), Quaternion.identity);

            Destroy(coin1, 2f);// удаляется монетка через 2 секунды

        }

    }
}
