// Настройки и счёт игры, общие для всех скриптов
public class load
{
    public static int setsound = 1; // звук: 1 - включен, иначе выключен
    public static double allballcount; // сколько шаров осталось
    public static int score; // очки
}
