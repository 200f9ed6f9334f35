// Placeholder: nothing in this project says what the comparative report's script does.
