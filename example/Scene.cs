// The example: plays the engine's part, a frame per line of input.
using System;
using System.Reflection;
using TMPro;
using UnityEngine;

public class Scene
{
    GameObject player, bullet, station, popUp, menu, zone, boss, bossPopUp;
    Collider2D collider;
    TextMeshProUGUI counter;

    public Scene(int nuts)
    {
        // The object list is static, so clearing it keeps a previous Scene's objects from
        // receiving Start and Update.
        GameObject.sceneObjects.Clear();
        player = new GameObject { tag = "Player" };
        player.AddComponent<PlayerInventory>().numberOfNuts = nuts;
        player.AddComponent<Health>().maxHealth = 3;
        player.AddComponent<PlayerController>().dashCooldown = 1;
        collider = player.AddComponent<Collider2D>();
        player.AddComponent<Shooting>().timeBetweenFiring = .3f;
        counter = new GameObject { tag = "UI" }.AddComponent<TextMeshProUGUI>();
        counter.text = nuts.ToString();
        bullet = new GameObject();
        bullet.AddComponent<BulletScript>().bulletDamage = 1;
        station = new GameObject();
        var upgrade = station.AddComponent<UpgradeScript>();
        upgrade.bullet = bullet;
        // popUp and upgradeMenu are private fields, so they are set by reflection. A misspelt name
        // gives a null FieldInfo and throws here.
        Serialize(upgrade, "popUp", popUp = Hidden());
        Serialize(upgrade, "upgradeMenu", menu = Hidden());
        zone = new GameObject();
        var spawn = zone.AddComponent<SpawnBossScript>();
        // The boss starts hidden, so Send skips it until a script activates it.
        spawn.boss = boss = Hidden();
        Serialize(spawn, "popUp", bossPopUp = Hidden());
        boss.AddComponent<Enemy>();
        new GameObject().AddComponent<Stop>();
        // Only active objects get Start, so the hidden ones never receive it.
        Send("Start");
    }

    static GameObject Hidden()
    {
        var hidden = new GameObject();
        hidden.SetActive(false);
        return hidden;
    }

    static void Serialize(object script, string field, object value) =>
        script.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(script, value);

    void Send(string message)
    {
        foreach (var o in GameObject.sceneObjects)
            if (o.activeSelf) o.SendMessage(message);
    }

    public string Frame(string line)
    {
        // A line that is not a KeyCode name clears the key, so a key counts as down only in its
        // own frame.
        Input.keyDown = Enum.TryParse(line, out KeyCode key) ? key : null;
        if (line == "enter") station.SendMessage("OnTriggerEnter2D", collider);
        if (line == "exit") station.SendMessage("OnTriggerExit2D", collider);
        if (line == "boss") zone.SendMessage("OnTriggerEnter2D", collider);
        if (line == "dead") boss.GetComponent<Enemy>().dead = true;
        // The line is taken as a method name. A line that matches no method on the station does
        // nothing.
        if (menu.activeSelf) station.SendMessage(line); // a click on a menu button
        // Update runs after the key and triggers are set, so scripts see this frame's input.
        Send("Update");
        return $"nuts {player.GetComponent<PlayerInventory>().numberOfNuts} counter {counter.text}" +
            $" damage {bullet.GetComponent<BulletScript>().bulletDamage} firing {player.GetComponent<Shooting>().timeBetweenFiring}" +
            $" health {player.GetComponent<Health>().maxHealth} dash {player.GetComponent<PlayerController>().dashCooldown}" +
            $" timeScale {Time.timeScale} shown{(popUp.activeSelf ? " popUp" : "")}{(menu.activeSelf ? " menu" : "")}" +
            $"{(boss.activeSelf ? " boss" : "")}{(bossPopUp.activeSelf ? " bossPopUp" : "")}";
    }

    static void Main(string[] args)
    {
        // args[0] is the starting nut count. It throws if it is missing or not a number.
        var scene = new Scene(int.Parse(args[0]));
        for (string line; (line = Console.ReadLine()) != null;)
            Console.WriteLine(scene.Frame(line));
    }
}
