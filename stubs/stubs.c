// Stand-ins for the native functions that Module calls and no Linux library offers.
