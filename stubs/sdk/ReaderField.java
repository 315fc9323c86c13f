// Stands in for the FIT SDK file ReaderField.java.
