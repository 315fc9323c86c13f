// Stands in for the FIT SDK file FITListener.swift.
