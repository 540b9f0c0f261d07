<?php
// Stand-in for the vendor's SQL interface (the real one can't be had here): runs the one statement
// posted as `sql` on the local MariaDB, with the values of `v[]` bound to its `?` marks.
// A result prints each row as its fields joined by `|` and ended by `;` (NULL as empty text);
// any other statement prints `OK <rows>`, a failure `ERROR: <message>`.
header('Content-Type: text/plain; charset=utf-8');
try {
    $db = new mysqli('localhost', 'horaire', 'horaire', getenv('HORAIRE_DB') ?: 'horaire');
    $db->set_charset('utf8mb4');
    $db->query("SET SESSION sql_mode='NO_ENGINE_SUBSTITUTION'");
    $values = $_POST['v'] ?? [];
    if ($values) {
        $stmt = $db->prepare($_POST['sql']);
        $stmt->bind_param(str_repeat('s', count($values)), ...$values);
        $stmt->execute();
        $result = $stmt->get_result();
    } else {
        $result = $db->query($_POST['sql']);
    }
    if ($result instanceof mysqli_result) {
        while ($row = $result->fetch_row()) {
            echo implode('|', $row), ';';
        }
    } else {
        echo 'OK ', $db->affected_rows;
    }
} catch (mysqli_sql_exception $e) {
    echo 'ERROR: ', $e->getMessage();
}
