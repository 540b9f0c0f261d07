<?php
// Stand-in for the vendor's bar-code service: gives each employee that has none an EAN-13 code
// made of the prefix 2 (in-house use), the employee's ID on 11 digits and the check digit.
header('Content-Type: text/plain; charset=utf-8');
try {
    $db = new mysqli('localhost', 'horaire', 'horaire', getenv('HORAIRE_DB') ?: 'horaire');
    $set = $db->prepare("UPDATE Employee SET CodeBarre=? WHERE ID=?");
    foreach ($db->query("SELECT ID FROM Employee WHERE CodeBarre=''")->fetch_all() as [$id]) {
        $code = '2' . str_pad($id, 11, '0', STR_PAD_LEFT);
        $sum = 0;
        foreach (str_split($code) as $i => $digit) {
            $sum += $digit * ($i % 2 ? 3 : 1);
        }
        $code .= (10 - $sum % 10) % 10;
        $set->bind_param('si', $code, $id);
        $set->execute();
    }
    echo 'OK';
} catch (mysqli_sql_exception $e) {
    echo 'ERROR: ', $e->getMessage();
}
